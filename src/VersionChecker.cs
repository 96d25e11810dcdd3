/*
 * Requests the latest build number over HTTP at startup and stores it in latestVersion.
 * thisVersion and subPoint are kept for display. The object survives scene loads. Update polls the
 * request each frame until it reports an error or returns text, then disables itself.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class VersionChecker : MonoBehaviour {

	public int thisVersion;

	public int latestVersion;

	public string subPoint;

	public WWW www;

	public string dateText;

	public virtual void Start () {
		DontDestroyOnLoad( this.gameObject );
		www = new WWW( "http://www.gamesite.example/CurrentBuild.txt" );
	}
	public virtual void Update () {
		if ( www != null ) {
			if ( !String.IsNullOrEmpty( www.error ) ) {
				Debug.Log( "Error checking version: " + www.error );
				GetComponent<VersionChecker>().enabled = false;
			} else if ( www.isDone && !String.IsNullOrEmpty( www.text ) ) {
				latestVersion = UnityBuiltins.parseInt( www.text );
				GetComponent<VersionChecker>().enabled = false;
			}
		}
	}
	public virtual void Main () {
	}
}

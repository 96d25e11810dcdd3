/*
 * Spins the sprite's transform about its z axis at spinSpeed degrees per second, independent of
 * frame rate.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class ZaerieBackSaw : MonoBehaviour {

	public SpriteRenderer sr;

	public float spinSpeed;

	public virtual void Update () {
		sr.transform.Rotate( new Vector3( 0f, 0f, spinSpeed * Time.deltaTime ) );
	}
	public virtual void Main () {
	}
}

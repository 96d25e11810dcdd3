using UnityEngine;
using Rewired;

/// <summary>
/// Start and Update are empty, so as written this component does nothing.
/// </summary>
public class AndroidDRM : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
	}
}

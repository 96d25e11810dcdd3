/*
 * Sizes the attached GUITexture's pixel inset to the current screen width and height each time the
 * component is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class StunOverlay : MonoBehaviour
{
	public virtual void OnEnable()
	{
		// Rect is a value type, so each changed copy is assigned back.
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		pixelInset.height = Screen.height;
		GetComponent<GUITexture>().pixelInset = pixelInset;
		Rect pixelInset2 = GetComponent<GUITexture>().pixelInset;
		pixelInset2.width = Screen.width;
		GetComponent<GUITexture>().pixelInset = pixelInset2;
	}

	public virtual void Main()
	{
	}
}

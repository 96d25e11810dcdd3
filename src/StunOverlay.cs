using System;
using UnityEngine;

[Serializable]
public class StunOverlay : MonoBehaviour
{
	/// <summary>
	/// Reapplied on every enable.
	/// </summary>
	public virtual void OnEnable()
	{
		int size = Screen.height;
		// pixelInset returns a Rect copy, so each edit takes effect only once assigned back.
		Rect pixelInset = GetComponent<GUITexture>().pixelInset;
		float newHeight = (pixelInset.height = size);
		Rect appliedHeightInset = (GetComponent<GUITexture>().pixelInset = pixelInset);
		size = Screen.width;
		Rect pixelInset2 = GetComponent<GUITexture>().pixelInset;
		float newWidth = (pixelInset2.width = size);
		Rect appliedWidthInset = (GetComponent<GUITexture>().pixelInset = pixelInset2);
	}

	public virtual void Main()
	{
	}
}

using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

/// <summary>
/// One sprite that SpriteHitFlasher tints, with the color it had at Awake.
/// </summary>
[Serializable] public class SpriteData {

	public SpriteRenderer spriteRenderer;

	public Color origColor;

}

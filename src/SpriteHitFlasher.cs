/*
 * Tints a set of sprite renderers to a fixed light red and eases them back to their own colors
 * over 0.3 seconds. Awake records each renderer's starting color and then disables the component.
 * FlashSprites starts a timer and re-enables the component, so Update runs only while a flash is
 * in progress. Once the timer's end time passes, Update switches the component off.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class SpriteHitFlasher : MonoBehaviour {

	public SpriteData[] spriteDatas;

	[NonSerialized] public static Color flashColor = new Color( 1f, 0.6039f, 0.6039f, 1f );

	public SmoothStepHelper ssh;

	public virtual void Awake () {
		SetOrigColors();
		GetComponent<SpriteHitFlasher>().enabled = false;

	}
	/// <summary>
	/// Colors are captured only here, so a renderer's color changed later is replaced by the saved
	/// one on the next flash.
	/// </summary>
	public virtual void SetOrigColors () {
		if ( spriteDatas != null && spriteDatas.Length > 0 ) {
			int num = 0, count = spriteDatas.Length;
			while ( num < count ) {
				spriteDatas[num].origColor = spriteDatas[num].spriteRenderer.color;
				num++;
			}
		}
	}
	public virtual void FlashSprites () {
		ssh = SmoothStepHelper.CreateWithDuration( 0.3f );
		GetComponent<SpriteHitFlasher>().enabled = true;
	}
	public virtual void Update () {
		if ( ssh != null ) {
			float t = Mathf.SmoothStep( 0f, 1f, ssh.GetPercentage() );
			int num = 0, count = spriteDatas.Length;
			while ( num < count ) {
				spriteDatas[num].spriteRenderer.color = Color.Lerp( flashColor, spriteDatas[num].origColor, t );
				// At or past the end time each sprite is set exactly to its saved color instead of
				// the last eased value.
				if ( Time.time >= ssh.endTime ) {
					spriteDatas[num].spriteRenderer.color = spriteDatas[num].origColor;
				}
				num++;
			}
			if ( Time.time >= ssh.endTime ) {
				GetComponent<SpriteHitFlasher>().enabled = false;
			}
		}
	}
	public virtual void Main () {
	}
}

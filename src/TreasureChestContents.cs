/*
 * Makes a chest's contents bob between local heights 1.7 and 1.8, reversing every two seconds.
 * SetMovement flips movingUp, sets the start and end heights and restarts the timer. Update eases
 * the height, applies a per-item downward shift plus yOffset, and calls SetMovement again when the
 * timer ends. SetMovement must run once first, since Update reads the timer it creates.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class TreasureChestContents : MonoBehaviour {

	public SmoothStepHelper ssh;

	public bool movingUp;

	public float yA;

	public float yB;

	public bool containsShield;

	public bool containsOutfit;

	public bool containsHeadgear;

	public float yOffset;

	public virtual void SetMovement () {
		ssh = SmoothStepHelper.CreateWithDuration( 2 );
		if ( movingUp ) {
			yA = 1.7f;
			yB = 1.8f;
			movingUp = false;
		} else {
			yA = 1.8f;
			yB = 1.7f;
			movingUp = true;
		}
		if ( !GetComponent<TreasureChestContents>().enabled ) {
			GetComponent<TreasureChestContents>().enabled = true;
		}
	}
	public virtual void Update () {
		float bobY = Mathf.SmoothStep( yA, yB, ssh.GetPercentage() );
		var position = this.transform.localPosition;
		position.y = bobY;
		this.transform.localPosition = position;
		// Shields sit 2.3 lower and outfits 1.5 lower, and if both flags are set only the shield
		// shift applies. For example, at an eased height of 1.75 a shield lands at -0.55 before
		// yOffset is added.
		if ( containsShield ) {
			float offsetForShields = this.transform.localPosition.y - 2.3f;
			var shieldPosition = this.transform.localPosition;
			shieldPosition.y = offsetForShields;
			this.transform.localPosition = shieldPosition;
		} else if ( containsOutfit ) {
			float offsetForBodyGear = this.transform.localPosition.y - 1.5f;
			var outfitPosition = this.transform.localPosition;
			outfitPosition.y = offsetForBodyGear;
			this.transform.localPosition = outfitPosition;
		}
		// Each frame starts again from the eased height, so the shifts do not accumulate.
		float offsetY = this.transform.localPosition.y + yOffset;
		var offsetPosition = this.transform.localPosition;
		offsetPosition.y = offsetY;
		this.transform.localPosition = offsetPosition;
		if ( ssh.IsDone() ) {
			SetMovement();
		}
	}
	public virtual void Main () {
	}
}

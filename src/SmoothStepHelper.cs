using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

/// <summary>
/// Times one eased move: the percentage goes from 0 at creation to 1 at endTime, and stays there.
/// </summary>
[Serializable] public class SmoothStepHelper {

	public float startTime;

	public float endTime;

	public static SmoothStepHelper CreateWithDuration ( float duration ) {
		SmoothStepHelper ssh = new SmoothStepHelper();
		ssh.startTime = Time.time;
		ssh.endTime = Time.time + duration;
		return ssh;
	}
	public virtual float GetPercentage () {
		return Mathf.Clamp01( ( Time.time - startTime ) / ( endTime - startTime ) );
	}
	public virtual bool IsDone () {
		return Time.time >= endTime;
	}
}

/*
 * Counts down a demo time limit on a UI Text. When it runs out, it sends SlayFromDemo to the hero
 * and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class DemoManager : MonoBehaviour {

	public float secondsAllowed;
	public float expireTime;

	public GameObject heroObject;

	// Use this for initialization
	void Awake () {
		expireTime = Time.time + secondsAllowed;
	}

	void LateUpdate() {
		// An expireTime below 1 never expires, for example when secondsAllowed is 0 at startup.
		// Otherwise, 125 seconds left shows as 2:05.
		if(expireTime >= 1.0f && Time.time >= expireTime) {
			heroObject.SendMessage("SlayFromDemo");
			GetComponent<DemoManager>().enabled = false;
		}
		else {
			float timeRemaining = expireTime - Time.time;
			int minutes = Mathf.FloorToInt(timeRemaining / 60f);
			int seconds = Mathf.FloorToInt(timeRemaining - minutes * 60);

			string secondsString = seconds.ToString();
			if(seconds < 10)
				secondsString = "0"+seconds;

			GetComponent<Text>().text = "DEMO\n<size=16>"+minutes+":"+secondsString+"</size>";
		}
	}



}

using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable] public class TitleLogo : MonoBehaviour {

	public bool fadingIn;

	public SmoothStepHelper ssh;

	[NonSerialized] public static float duration = 0.9f;

	public bool fadingInVersionStuff;

	public bool fadingInCopyrightStuff;

	public GUIText version;
	public GUIText copyright;

	public AudioSource dingSound;

	public VersionChecker versionChecker;

	public AsyncOperation asyncOperation;

	public GUIText loadingText;

	public float pixelOffsetFloat;

	public GameObject soulRotator;

	public GameObject loadingBar;

	public GameObject androidLoadingText;

	public virtual void Awake () {
		// The screen stays on through the long load.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		var versionColor = version.color;
		versionColor.a = 0f;
		version.color = versionColor;
		var copyrightColor = copyright.color;
		copyrightColor.a = 0f;
		copyright.color = copyrightColor;
		// Saved preferences without the marker key are wiped once and the marker is written, so
		// later launches keep their settings.
		if ( !PlayerPrefs.HasKey( "Alpha194Initialised" ) ) {
			Debug.Log( "Deleting prefs for Alpha 194" );
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt( "Alpha194Initialised", 1 );
			PlayerPrefs.Save(); // Save new prefs...
		}

		Cursor.visible = false;
		var logoColor = this.GetComponent <GUITexture>().color;
		logoColor.a = 0f;
		this.GetComponent <GUITexture>().color = logoColor;
		fadingIn = true;
		version.text = "Version " + versionChecker.thisVersion + versionChecker.subPoint; // Display game version on logo screen
		Invoke( "Begin", 0.9f );
		// Update stays off until Begin creates the timer it reads.
		GetComponent<TitleLogo>().enabled = false;
	}
	public virtual void Begin () {
		// The first stage uses a 0.1 second timer, so the logo reaches its half alpha almost at
		// once, together with the ding.
		ssh = SmoothStepHelper.CreateWithDuration( 0.1f );
		dingSound.Play();
		GetComponent<TitleLogo>().enabled = true;
	}
	public virtual void FadeOut () {
		ssh = SmoothStepHelper.CreateWithDuration( duration );
		GetComponent<TitleLogo>().enabled = true;
	}
	public virtual void FadeInVersionStuff () {
		fadingInVersionStuff = true;
		ssh = SmoothStepHelper.CreateWithDuration( duration );
		GetComponent<TitleLogo>().enabled = true;
	}
	public virtual void FadeInCopyrightStuff () {
		fadingInCopyrightStuff = true;
		ssh = SmoothStepHelper.CreateWithDuration( duration );
		GetComponent<TitleLogo>().enabled = true;
	}
	public virtual void Update () {
		// One branch runs per frame, with the flags checked in stage order. The final else is the
		// fade-out, reached only once all three flags are false.
		if ( fadingIn ) {
			// The logo only reaches half opacity; the fade-out below starts from that same 0.5.
			float alpha = Mathf.SmoothStep( 0f, 0.5f, ssh.GetPercentage() );
			var logoColor = this.GetComponent <GUITexture>().color;
			logoColor.a = alpha;
			this.GetComponent <GUITexture>().color = logoColor;
			if ( ssh.IsDone() ) {
				Invoke( "FadeInVersionStuff", duration );
				fadingIn = false;
				GetComponent<TitleLogo>().enabled = false;
			}
		} else if ( fadingInVersionStuff ) {
			float versionAlpha = Mathf.SmoothStep( 0f, 0.99f, ssh.GetPercentage() );
			var versionColor = version.color;
			versionColor.a = versionAlpha;
			version.color = versionColor;
			// The text slides up from pixelOffsetFloat to 30 pixels as it fades in. For example,
			// with pixelOffsetFloat 0 at the halfway point, SmoothStep gives 15.
			float versionOffsetY = Mathf.SmoothStep( pixelOffsetFloat, 30.0f, ssh.GetPercentage() );
			var versionOffset = version.pixelOffset;
			versionOffset.y = versionOffsetY;
			version.pixelOffset = versionOffset;
			if ( ssh.IsDone() ) {
				Invoke( "FadeInCopyrightStuff", 0.2f );
				fadingInVersionStuff = false;
				GetComponent<TitleLogo>().enabled = false;
			}
		} else if ( fadingInCopyrightStuff ) {
			float copyrightAlpha = Mathf.SmoothStep( 0f, 0.9f, ssh.GetPercentage() );
			var copyrightColor = copyright.color;
			copyrightColor.a = copyrightAlpha;
			copyright.color = copyrightColor;
			float copyrightOffsetY = Mathf.SmoothStep( pixelOffsetFloat, 30.0f, ssh.GetPercentage() );
			var copyrightOffset = copyright.pixelOffset;
			copyrightOffset.y = copyrightOffsetY;
			copyright.pixelOffset = copyrightOffset;
			if ( ssh.IsDone() ) {
				Invoke( "FadeOut", duration * 1.4f );
				fadingInCopyrightStuff = false;
				GetComponent<TitleLogo>().enabled = false;
			}
		} else {
			float logoAlpha = Mathf.SmoothStep( 0.5f, 0f, ssh.GetPercentage() );
			var logoColor = this.GetComponent <GUITexture>().color;
			logoColor.a = logoAlpha;
			this.GetComponent <GUITexture>().color = logoColor;
			float versionAlpha = Mathf.SmoothStep( 0.9f, 0f, ssh.GetPercentage() );
			var versionColor = version.color;
			versionColor.a = versionAlpha;
			version.color = versionColor;
			float copyrightAlpha = Mathf.SmoothStep( 0.9f, 0f, ssh.GetPercentage() );
			var copyrightColor = copyright.color;
			copyrightColor.a = copyrightAlpha;
			copyright.color = copyrightColor;
			if ( ssh.IsDone() ) {
				// The load starts only after everything has faded out.
				asyncOperation = Application.LoadLevelAsync( "Dungeon-Day14" );
				// A root object named IS_FOR_DEV_TESTING keeps the loaded scene from activating,
				// both here and in the indicator steps, so the title screen stays up.
				if ( GameObject.Find( "/IS_FOR_DEV_TESTING" ) ) {
					asyncOperation.allowSceneActivation = false;
				} else {
					asyncOperation.allowSceneActivation = true;
				}
				// The tag check chooses the indicator. With a tagged object, a loading bar appears
				// after one second; otherwise the soul rotator appears after 1.5 seconds.
				if ( GameObject.FindWithTag( "IS_AMAZON_FIRE_TV" ) ) {
					Invoke( "ShowLoadingBar", 1f );
				}
				else {
					Invoke( "ShowSoulRotator", 1.5f );
				}
				GetComponent<TitleLogo>().enabled = false;
			}
		}
	}
	public virtual void ShowSoulRotator () {
		// The activeSelf guard makes a repeated call do nothing.
		if ( !soulRotator.activeSelf ) {
			soulRotator.SetActive( true );
			// The Android loading text needs the IS_ANDROID tag to be present and the other tag to
			// be absent.
			if ( GameObject.FindWithTag( "IS_ANDROID" ) && !GameObject.FindWithTag( "IS_AMAZON_FIRE_TV" ) ) {
				androidLoadingText.SetActive( true );
			}
			// Activation is paused again so the indicator is visible for at least a second before
			// AllowSceneActivation lets the scene switch.
			asyncOperation.allowSceneActivation = false;
			if ( !GameObject.Find( "/IS_FOR_DEV_TESTING" ) ) {
				Invoke( "AllowSceneActivation", 1f );
			}
		}
	}
	public virtual void ShowLoadingBar () {
		if ( !loadingBar.activeSelf ) {
			loadingBar.SetActive( true );
			asyncOperation.allowSceneActivation = false;
			if ( !GameObject.Find( "/IS_FOR_DEV_TESTING" ) ) {
				Invoke( "AllowSceneActivation", 1f );
			}
		}
	}
	public virtual void AllowSceneActivation () {
		asyncOperation.allowSceneActivation = true;
	}
	public virtual void Main () {
	}
}

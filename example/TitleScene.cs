// The host's part: the title scene's objects and field values, as the scene file would set them.
using UnityEngine;

public static class TitleScene
{
	/// <summary>Builds the logo with its texts, ding sound and version checker, and the inactive loading indicators.</summary>
	public static TitleLogo Build()
	{
		VersionChecker versionChecker = new GameObject { name = "VersionChecker" }.AddComponent<VersionChecker>();
		versionChecker.thisVersion = 194;
		versionChecker.subPoint = ".2";
		GameObject logo = new GameObject { name = "Logo" };
		logo.AddComponent<GUITexture>();
		TitleLogo title = logo.AddComponent<TitleLogo>();
		title.versionChecker = versionChecker;
		title.version = new GameObject { name = "Version" }.AddComponent<GUIText>();
		title.copyright = new GameObject { name = "Copyright" }.AddComponent<GUIText>();
		title.copyright.text = "(c) The developers";
		title.dingSound = new GameObject { name = "Ding" }.AddComponent<AudioSource>();
		title.pixelOffsetFloat = 10f;
		title.soulRotator = Inactive("SoulRotator");
		title.loadingBar = Inactive("LoadingBar");
		title.androidLoadingText = Inactive("AndroidLoadingText");
		return title;
	}

	static GameObject Inactive(string name)
	{
		GameObject gameObject = new GameObject { name = name };
		gameObject.SetActive(false);
		return gameObject;
	}
}

/*
 * Drives the title scene from TitleScene.Build through timed frame runs. The tests check the fade
 * timeline, which loading indicator the marker objects choose, and the one-time wipe of
 * PlayerPrefs. Each Run adds to elapsed time, so the first test checks at 0.5, 1.5, 3, 4.5, 6.5, 8
 * and 9 seconds.
 */
using UnityEngine;
using Xunit;

public class TitleScreenTests : SceneTest
{
	[Fact]
	public void LogoVersionAndCopyrightFadeInAndOutThenTheDungeonLoads()
	{
		TitleLogo title = TitleScene.Build();
		Run(0.5f);
		Assert.Equal("Version 194.2", title.version.text);
		Assert.Equal(0f, title.GetComponent<GUITexture>().color.a);
		Run(1f);
		Assert.True(title.dingSound.isPlaying);
		Assert.Equal(0.5f, title.GetComponent<GUITexture>().color.a);
		Assert.Equal(0f, title.version.color.a);
		Run(1.5f);
		Assert.Equal(0.99f, title.version.color.a);
		Assert.Equal(30f, title.version.pixelOffset.y);
		Assert.Equal(0f, title.copyright.color.a);
		Run(1.5f);
		Assert.Equal(0.9f, title.copyright.color.a);
		Assert.Null(title.asyncOperation);
		// At 6.5 s every alpha is back to zero and the dungeon load has begun; activation stays
		// held until 9 s.
		Run(2f);
		Assert.Equal(0f, title.GetComponent<GUITexture>().color.a + title.version.color.a + title.copyright.color.a);
		Assert.Equal("Dungeon-Day14", title.asyncOperation.levelName);
		Run(1.5f);
		Assert.True(title.soulRotator.activeSelf);
		Assert.False(title.asyncOperation.allowSceneActivation);
		Run(1f);
		Assert.True(title.asyncOperation.allowSceneActivation);
		Assert.False(title.loadingBar.activeSelf || title.androidLoadingText.activeSelf);
	}

	[Theory]
	[InlineData("IS_AMAZON_FIRE_TV", true, false, true)]
	[InlineData("IS_ANDROID", false, true, true)]
	[InlineData("IS_FOR_DEV_TESTING", false, false, false)]
	public void MarkerObjectsPickTheLoadingIndicatorAndHoldActivation(string marker, bool loadingBar, bool androidText, bool activationAllowed)
	{
		// The marker object is made before the title scene. Ten seconds runs past the 9 s point
		// where activation is allowed.
		Tagged(marker);
		TitleLogo title = TitleScene.Build();
		Run(10f);
		Assert.Equal(loadingBar, title.loadingBar.activeSelf);
		Assert.Equal(!loadingBar, title.soulRotator.activeSelf);
		Assert.Equal(androidText, title.androidLoadingText.activeSelf);
		// Fire TV swaps the soul rotator for the loading bar, Android adds the loading text, and
		// the dev-testing marker keeps scene activation held.
		Assert.Equal(activationAllowed, title.asyncOperation.allowSceneActivation);
	}

	[Fact]
	public void FirstLaunchErasesThePrefsOnce()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Gold", 5);
		TitleScene.Build();
		Run(0.1f);
		Assert.False(PlayerPrefs.HasKey("Gold"));
		Assert.True(PlayerPrefs.HasKey("Alpha194Initialised"));

		// NewScene clears objects but PlayerPrefs carry over, so the key written by the first
		// launch stops the second build from erasing Gold.
		EngineHost.NewScene();
		PlayerPrefs.SetInt("Gold", 5);
		TitleScene.Build();
		Run(0.1f);
		Assert.True(PlayerPrefs.HasKey("Gold"));
	}
}

// The start: plays the game's title scene, stepping frames at 60 per second (in real time, so the
// version check can answer) until the dungeon level may activate, and prints what the screen
// shows whenever a phase begins or ends.
using System;
using System.Threading;
using UnityEngine;

static class Program
{
	static void Main()
	{
		EngineHost.NewScene();
		TitleLogo title = TitleScene.Build();
		GUIText version = title.version, copyright = title.copyright;
		string shown = null;
		while (title.asyncOperation == null || !title.asyncOperation.allowSceneActivation || !title.soulRotator.activeSelf)
		{
			EngineHost.Frame(1f / 60f);
			Thread.Sleep(16);
			string phase = title.enabled + " " + title.fadingIn + title.fadingInVersionStuff + title.fadingInCopyrightStuff + title.soulRotator.activeSelf;
			if (phase != shown)
			{
				shown = phase;
				Console.WriteLine($"{Time.time,5:0.00}s  logo {title.GetComponent<GUITexture>().color.a:0.00} | \"{version.text}\" {version.color.a:0.00} y{version.pixelOffset.y:0} | \"{copyright.text}\" {copyright.color.a:0.00}"
					+ (title.dingSound.isPlaying ? " | ding played" : "") + (title.soulRotator.activeSelf ? " | soul rotator" : ""));
			}
		}
		Console.WriteLine($"{Time.time,5:0.00}s  level {title.asyncOperation.levelName} loaded, activation allowed; latest version {title.versionChecker.latestVersion}");
	}
}

/*
 * Checks small game scripts by adding them to fresh GameObjects, stepping frames with
 * SceneTest.Run or EngineHost.Frame, and asserting on transforms, colours, fields and the captured
 * log. The version checks go through BuildServer, a local TCP listener that the module initializer
 * installs as http_proxy. The checker's request therefore arrives there as a proxy request and
 * gets whatever reply the test chose with Answer.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The build server on this machine, reached through http_proxy, answering with whatever the test sets.</summary>
static class BuildServer
{
	/// <summary>
	/// reply is the full raw HTTP response sent to every connection. requestLine holds the first
	/// line of the latest request; the listener thread writes it, and the test reads it after the
	/// checker finishes.
	/// </summary>
	public static string reply, requestLine;

	/// <summary>Set before any request, since the proxy setting is read once a run.</summary>
	[ModuleInitializer]
	internal static void Start()
	{
		// A reply exists before any test calls Answer, so an early request still gets a 404.
		Answer("404 Not Found", "");
		// Port 0 lets the system pick a free port, which is read back from LocalEndpoint on the
		// next lines.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		new Thread(() =>
		{
			while (true)
			{
				using TcpClient client = listener.AcceptTcpClient();
				StreamReader reader = new StreamReader(client.GetStream());
				requestLine = reader.ReadLine();
				// Reads past the request headers up to the blank line that ends them, so the reply
				// goes out only after the whole request head is consumed.
				while (reader.ReadLine() != "") { }
				client.GetStream().Write(Encoding.ASCII.GetBytes(reply));
			}
		}) { IsBackground = true }.Start();
	}

	/// <summary>
	/// Connection: close and Content-Length tell the client where the body ends. For the body
	/// "195\n" the length is 4.
	/// </summary>
	public static void Answer(string status, string body) => reply = $"HTTP/1.1 {status}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n{body}";
}

public class ScriptTests : SceneTest
{
	/// <summary>
	/// Starts from 194 and steps up to 500 frames with a 10 ms sleep each, about five seconds,
	/// giving the listener thread time to answer. The checker turning itself off marks the check as
	/// done, and the assert fails if that never happens.
	/// </summary>
	static VersionChecker CheckVersion()
	{
		VersionChecker checker = new GameObject().AddComponent<VersionChecker>();
		checker.latestVersion = 194;
		for (int frame = 0; frame < 500 && checker.enabled; frame++)
		{
			EngineHost.Frame(1f / 60f);
			Thread.Sleep(10);
		}
		Assert.False(checker.enabled);
		return checker;
	}

	[Fact]
	public void VersionCheckReadsTheCurrentBuild()
	{
		BuildServer.Answer("200 OK", "195\n");
		Assert.Equal(195, CheckVersion().latestVersion);
		// A client sending through a proxy puts the absolute URL in the request line, so this
		// shows the request went via http_proxy to the listener.
		Assert.Equal("GET http://www.gamesite.example/CurrentBuild.txt HTTP/1.1", BuildServer.requestLine);
	}

	[Fact]
	public void VersionCheckErrorIsLoggedAndKeepsTheVersion()
	{
		BuildServer.Answer("404 Not Found", "");
		Assert.Equal(194, CheckVersion().latestVersion);
		Assert.Contains("Error checking version: 404 Not Found", log.ToString());
	}

	[Fact]
	public void HitFlashEasesBackToTheAwakeColours()
	{
		SpriteHitFlasher flasher = new GameObject().AddComponent<SpriteHitFlasher>();
		Color blue = new Color(0f, 0f, 1f, 1f);
		SpriteRenderer sprite = new GameObject().AddComponent<SpriteRenderer>();
		sprite.color = blue;
		flasher.spriteDatas = new[] { new SpriteData { spriteRenderer = sprite } };
		// Run(0.1f) is 6 frames; with no flash pending, the flasher switches itself off.
		Run(0.1f);
		Assert.False(flasher.enabled);
		flasher.FlashSprites();
		Run(1f / 60f);
		// After one frame the red channel has jumped to flashColor. Blue starts with red at 0, so
		// the range check shows red easing back part way after 0.15 s. After 0.2 s more, the exact
		// awake colour is back and the flasher is off again.
		Assert.Equal(SpriteHitFlasher.flashColor.r, sprite.color.r, 0.01f);
		Run(0.15f);
		Assert.InRange(sprite.color.r, 0.2f, 0.8f);
		Run(0.2f);
		Assert.Equal(blue, sprite.color);
		Assert.False(flasher.enabled);
	}

	[Fact]
	public void StunOverlayFillsTheScreenOnEachEnable()
	{
		GameObject overlay = new GameObject();
		GUITexture texture = overlay.AddComponent<GUITexture>();
		StunOverlay stun = overlay.AddComponent<StunOverlay>();
		Screen.width = 800;
		Screen.height = 600;
		Run(1f / 60f);
		// The second check runs with no frame in between, so re-enabling alone refreshes
		// pixelInset to the new screen size.
		Assert.Equal(new Rect { width = 800, height = 600 }, texture.pixelInset);
		stun.enabled = false;
		Screen.width = 1024;
		Screen.height = 768;
		stun.enabled = true;
		Assert.Equal(new Rect { width = 1024, height = 768 }, texture.pixelInset);
	}

	[Theory]
	[InlineData(true, true, 2.3f)]
	[InlineData(false, true, 1.5f)]
	[InlineData(false, false, 0f)]
	public void ChestContentsBobAndSitLowerForShieldsAndOutfits(bool shield, bool outfit, float drop)
	{
		TreasureChestContents contents = new GameObject().AddComponent<TreasureChestContents>();
		contents.containsShield = shield;
		contents.containsOutfit = outfit;
		contents.yOffset = 0.4f;
		contents.SetMovement();
		Run(0.5f);
		// Height is a bob base minus drop plus yOffset. With a shield it is 1.784375 - 2.3 + 0.4 =
		// -0.115625 at 0.5 s, and the shield's drop wins even when an outfit is also set.
		Assert.Equal(1.784375f - drop + 0.4f, contents.transform.localPosition.y, 0.003f);
		Run(2f);
		Assert.Equal(1.715625f - drop + 0.4f, contents.transform.localPosition.y, 0.003f);
	}

	[Fact]
	public void SawSpinsAtSpinSpeedDegreesPerSecond()
	{
		ZaerieBackSaw saw = new GameObject().AddComponent<ZaerieBackSaw>();
		saw.sr = new GameObject().AddComponent<SpriteRenderer>();
		saw.spinSpeed = 90f;
		Run(2f);
		// 90 degrees a second over 120 frames gives 180 about z on the sprite renderer's
		// transform.
		Assert.Equal(180f, saw.sr.transform.localEulerAngles.z, 0.01f);
	}

	[Fact]
	public void TooltipMovesToZeroKeepingZ()
	{
		ZeroTooltipPosition tooltip = new GameObject().AddComponent<ZeroTooltipPosition>();
		tooltip.transform.localPosition = new Vector3(3f, 4f, 5f);
		Run(1f / 60f);
		Assert.Equal(new Vector3(0f, 0f, 5f), tooltip.transform.localPosition);
	}
}

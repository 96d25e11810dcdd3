/*
 * Covers the demo timer, the gyroscope and controller readouts, and the controller-manager
 * spawner. Each test builds its objects by hand, calls Run, then reads the texts, flags and
 * objects the components left behind.
 */
using InControl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DeviceAndDemoTests : SceneTest
{
	/// <summary>
	/// The DemoManager and its Text share one object, and the hero gets an object of its own for
	/// the manager to reach.
	/// </summary>
	static DemoManager Demo(float secondsAllowed, out Hero hero)
	{
		DemoManager demo = new GameObject().AddComponent<DemoManager>();
		demo.gameObject.AddComponent<Text>();
		demo.secondsAllowed = secondsAllowed;
		hero = new GameObject().AddComponent<Hero>();
		demo.heroObject = hero.gameObject;
		return demo;
	}

	[Fact]
	public void DemoCountsDownThenSlaysTheHeroOnce()
	{
		DemoManager demo = Demo(125.4f, out Hero hero);
		Run(1f / 60f);
		// 125.4 seconds is shown as whole minutes and seconds: 2 minutes 5 seconds, with the
		// fraction dropped.
		Assert.Equal("DEMO\n<size=16>2:05</size>", demo.GetComponent<Text>().text);

		demo = Demo(3f, out hero);
		Run(2.5f);
		// With 3 seconds allowed, the readout already shows 0:00 after Run(2.5f) while the hero
		// still lives; the next Run passes the limit.
		Assert.Equal("DEMO\n<size=16>0:00</size>", demo.GetComponent<Text>().text);
		Assert.False(hero.slain);
		Run(1f);
		Assert.True(hero.slain);
		Assert.False(demo.enabled);
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("hero is slain"));
	}

	[Fact]
	public void DemoWithAnExpireTimeUnderOneNeverExpires()
	{
		// An allowance of 0 turns expiry off, so the hero survives and the manager stays enabled.
		DemoManager demo = Demo(0f, out Hero hero);
		Run(3f);
		Assert.False(hero.slain);
		Assert.True(demo.enabled);
	}

	[Fact]
	public void GyroReadoutShowsAttitudeY()
	{
		Text text = new GameObject().AddComponent<Text>();
		text.gameObject.AddComponent<GyroscopeInfo>();
		Input.gyro.attitude = new Quaternion(0f, 0.25f, 0f, 0.97f);
		Run(1f / 60f);
		Assert.True(Input.gyro.enabled);
		Assert.Equal("0.25", text.text);
	}

	[Fact]
	public void ControllerReadoutListsPressedButtonsAndTheAnalogsTheDeviceHas()
	{
		InputDevice pad = new InputDevice("Pad");
		pad.AddControl(InputControlType.Action1).RawValue = 1f;
		pad.AddControl(InputControlType.Button3);
		pad.AddControl(InputControlType.Analog2).RawValue = 0.5f;
		InputManager.ActiveDevice = pad;
		InControlAndroidDebugger debugger = new GameObject().AddComponent<InControlAndroidDebugger>();
		debugger.text = debugger.gameObject.AddComponent<Text>();
		Run(1f / 60f);
		// Button3 exists but its RawValue is 0, so IsPressed is false and it is left out of the
		// list.
		Assert.Equal("Current device: Pad\nButton Action1 is pressed.\nAnalog Analog2 raw value: 0.5", debugger.text.text);
	}

	/// <summary>Counts the managers made from the prefab: each copy wakes once.</summary>
	class ManagerCount : MonoBehaviour
	{
		public static int woken;

		void Awake() => woken++;
	}

	[Fact]
	public void SpawnerMakesOneControllerManagerAndRemovesItself()
	{
		GameObject prefab = new GameObject { tag = "InControlManager" };
		prefab.AddComponent<ManagerCount>();
		// The engine skips inactive objects, so the prefab's own ManagerCount never wakes; only an
		// active copy can raise the count.
		prefab.SetActive(false);
		// The count is static, so it must be reset before each run.
		ManagerCount.woken = 0;
		InControlManagerSpawner first = new GameObject().AddComponent<InControlManagerSpawner>();
		first.prefab = prefab;
		Run(2f / 60f);
		InControlManagerSpawner second = new GameObject().AddComponent<InControlManagerSpawner>();
		second.prefab = prefab;
		Run(2f / 60f);
		Assert.Equal(1, ManagerCount.woken);
		Assert.True(GameObject.FindWithTag("InControlManager"));
		// The implicit bool is false for destroyed objects, so this checks that both spawners'
		// objects were destroyed.
		Assert.False(first.gameObject || second.gameObject);
	}
}

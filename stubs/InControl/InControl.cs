// Stand-in for the InControl controller library and the device (none on these machines): the
// host's part sets the active device, the controls it has and their values.
using System.Collections.Generic;

namespace InControl
{
	public enum InputControlType
	{
		Action1, Action2, Action3, Action4,
		Button0, Button1, Button2, Button3, Button4, Button5, Button6, Button7, Button8, Button9,
		Button10, Button11, Button12, Button13, Button14, Button15, Button16, Button17, Button18, Button19,
		Analog0, Analog1, Analog2, Analog3, Analog4, Analog5, Analog6, Analog7, Analog8, Analog9,
		Analog10, Analog11, Analog12, Analog13, Analog14, Analog15, Analog16, Analog17, Analog18, Analog19,
	}

	public class InputControl
	{
		/// <summary>What a device lacks: never pressed, value 0.</summary>
		public static readonly InputControl Null = new InputControl();

		public float RawValue { get; set; }

		public bool IsPressed => RawValue != 0f;
	}

	public class InputDevice
	{
		public readonly string Name;
		readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

		public InputDevice(string name) => Name = name;

		/// <summary>The host's part: gives the device a control, whose value it then sets.</summary>
		public InputControl AddControl(InputControlType type) => controls[type] = new InputControl();

		public bool HasControl(InputControlType type) => controls.ContainsKey(type);

		public InputControl GetControl(InputControlType type) => controls.TryGetValue(type, out InputControl control) ? control : InputControl.Null;
	}

	public static class InputManager
	{
		public static InputDevice ActiveDevice = new InputDevice("None");
	}
}

/*
 * Shows on a UI Text the name of InControl's active device, every listed button held this frame,
 * and the raw value of each listed analog control the device has. Start fills the two lists, and
 * Update rebuilds the whole text every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using InControl;

public class InControlAndroidDebugger : MonoBehaviour {

	public Text text;

	/// <summary>
	/// Public, so entries can also be set in the inspector. Start appends to them rather than
	/// replacing them, so inspector entries are checked alongside the fixed ones, and a type listed
	/// twice is reported twice.
	/// </summary>
	public List<InputControlType> inputControlTypes = new List<InputControlType>();
	public List<InputControlType> analogInputControlTypes = new List<InputControlType>();

	// Use this for initialization
	void Start () {
		inputControlTypes.Add(InputControlType.Action1);
		inputControlTypes.Add(InputControlType.Action2);
		inputControlTypes.Add(InputControlType.Action3);
		inputControlTypes.Add(InputControlType.Action4);
		inputControlTypes.Add(InputControlType.Button0);
		inputControlTypes.Add(InputControlType.Button1);
		inputControlTypes.Add(InputControlType.Button2);
		inputControlTypes.Add(InputControlType.Button3);
		inputControlTypes.Add(InputControlType.Button4);
		inputControlTypes.Add(InputControlType.Button5);
		inputControlTypes.Add(InputControlType.Button6);
		inputControlTypes.Add(InputControlType.Button7);
		inputControlTypes.Add(InputControlType.Button8);
		inputControlTypes.Add(InputControlType.Button9);
		inputControlTypes.Add(InputControlType.Button10);
		inputControlTypes.Add(InputControlType.Button11);
		inputControlTypes.Add(InputControlType.Button12);
		inputControlTypes.Add(InputControlType.Button13);
		inputControlTypes.Add(InputControlType.Button14);
		inputControlTypes.Add(InputControlType.Button15);
		inputControlTypes.Add(InputControlType.Button16);
		inputControlTypes.Add(InputControlType.Button17);
		inputControlTypes.Add(InputControlType.Button18);
		inputControlTypes.Add(InputControlType.Button19);

		analogInputControlTypes.Add(InputControlType.Analog0);
		analogInputControlTypes.Add(InputControlType.Analog1);
		analogInputControlTypes.Add(InputControlType.Analog2);
		analogInputControlTypes.Add(InputControlType.Analog3);
		analogInputControlTypes.Add(InputControlType.Analog4);
		analogInputControlTypes.Add(InputControlType.Analog5);
		analogInputControlTypes.Add(InputControlType.Analog6);
		analogInputControlTypes.Add(InputControlType.Analog7);
		analogInputControlTypes.Add(InputControlType.Analog8);
		analogInputControlTypes.Add(InputControlType.Analog9);
		analogInputControlTypes.Add(InputControlType.Analog10);
		analogInputControlTypes.Add(InputControlType.Analog11);
		analogInputControlTypes.Add(InputControlType.Analog12);
		analogInputControlTypes.Add(InputControlType.Analog13);
		analogInputControlTypes.Add(InputControlType.Analog14);
		analogInputControlTypes.Add(InputControlType.Analog15);
		analogInputControlTypes.Add(InputControlType.Analog16);
		analogInputControlTypes.Add(InputControlType.Analog17);
		analogInputControlTypes.Add(InputControlType.Analog18);
		analogInputControlTypes.Add(InputControlType.Analog19);
	}
	
	// Update is called once per frame
	void Update () {
		// Assigning instead of appending drops last frame's lines, so only controls held during
		// this frame are listed.
		text.text = "Current device: "+InputManager.ActiveDevice.Name;

		foreach(InputControlType inputControlType in inputControlTypes) {
			if(InputManager.ActiveDevice.GetControl(inputControlType).IsPressed) {
				text.text += "\n"+"Button "+inputControlType+" is pressed.";
			}
		}		

		foreach(InputControlType inputControlType in analogInputControlTypes) {
			// HasControl keeps analog controls the device doesn't define off the display. Buttons,
			// by contrast, are checked through GetControl with no such test.
			if(InputManager.ActiveDevice.HasControl(inputControlType))
				text.text += "\n"+"Analog "+inputControlType+" raw value: "+InputManager.ActiveDevice.GetControl(inputControlType).RawValue;
		}
	}
}

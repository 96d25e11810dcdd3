using UnityEngine;
using UnityEngine.UI;

public class GyroscopeInfo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Attitude below is read every frame, and only its y component is shown.
		Input.gyro.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		Text text = GetComponent<Text>();
		Quaternion att = Input.gyro.attitude;
		text.text = att.y.ToString();
	}
}

using UnityEngine;

/// <summary>
/// The hero's part that DemoManager reaches: when the demo's time runs out, the hero is slain.
/// </summary>
public class Hero : MonoBehaviour {

	public bool slain;

	void SlayFromDemo() {
		slain = true;
		Debug.Log("The demo is over: the hero is slain");
	}
}

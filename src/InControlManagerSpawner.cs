/*
 * Spawns the prefab unless an InControlManager-tagged object exists, then destroys itself.
 */
using UnityEngine;
using Rewired;

public class InControlManagerSpawner : MonoBehaviour {

	public GameObject prefab;

	void Awake() {
		if(!GameObject.FindWithTag("InControlManager")) {
			Instantiate(prefab);
		}
		Destroy(gameObject);
	}
}

/*
 * Wraps Game Center screens for leaderboards and achievements, and starts sign-in from Start. A
 * successful sign-in leaves a persistent object tagged GameCenterAuthenticated; later Starts check
 * for it to skip signing in again, and achievement code checks for it before reporting.
 */
using UnityEngine;
using Rewired;

using UnionAssets.FLE;


public class IosNativeHelper : MonoBehaviour {

	void ShowLeaderboards() {
		Debug.Log("Showing leaderboards!");
		GameCenterManager.ShowLeaderboards();
	}

	void ShowAchievements() {
		Debug.Log("Showing achievements!");
		GameCenterManager.ShowAchievements();
	}

	void ResetIosAchievements() {
		Debug.Log("Resetting achievements!");
		GameCenterManager.ResetAchievements();
	}

	// Use this for initialization
	void Start () {
		if(GameObject.FindGameObjectWithTag("GameCenterAuthenticated") == null) {
			Debug.Log("***Initializing GameCenterManager");
			GameCenterManager.Dispatcher.addEventListener("game_center_player_authenticated", OnAuth );
			GameCenterManager.init();
		}
	}

	private void OnAuth(CEvent e) {
		// Each Start listens for its own answer only, so listeners don't pile up across scenes.
		GameCenterManager.Dispatcher.removeEventListener("game_center_player_authenticated", OnAuth);
		ISN_Result result = e.data as ISN_Result;
		
		if(result.IsSucceeded) {
			Debug.Log("***Player Authed");
			GameObject gameCenterAuthenticated = new GameObject();
			gameCenterAuthenticated.name = "GameCenterAuthenticated";
			gameCenterAuthenticated.tag = "GameCenterAuthenticated";
			// Keeps the marker across scene loads. A failed sign-in creates no marker, so the next
			// scene's Start tries again.
			DontDestroyOnLoad(gameCenterAuthenticated);

		}
		else {
			Debug.LogWarning("***Player Authed Failed");
		}
	}
}

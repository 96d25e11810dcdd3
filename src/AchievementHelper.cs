/*
 * Turns game events into achievement unlocks and leaderboard scores for Game Center, Steam and a
 * local achievement manager. Start subscribes to Game Center progress events and finds the local
 * manager by tag, and OnDestroy removes that subscription. The private event methods have no
 * caller in this class, so they are reached by name through Unity messaging, and renaming one
 * breaks whatever sends it. Each one returns at once while an object tagged
 * CHALLENGE_MODE_IS_ACTIVE exists. Otherwise it reports to Game Center when signed in, to Steam
 * through SetSteamAchievement, and to the local manager by title. Scores are not sent here but
 * queued in LeaderboardSubmissionHelper by board index.
 */
using System.Collections.Generic;
using UnityEngine;
using Rewired;
using UnionAssets.FLE;

public class AchievementHelper : MonoBehaviour {

	/// <summary>
	/// Set in Start by tag lookup, which replaces any value assigned in the inspector. It stays
	/// null when no object carries the tag, and every achievement method then skips the local
	/// notification step.
	/// </summary>
	public GameObject localAchievementManagerObject;

	// Use this for initialization
	void Start () {
		// Paired with the removal in OnDestroy; without that removal the dispatcher would keep a
		// handler pointing at a destroyed component.
		GameCenterManager.Dispatcher.addEventListener("game_center_achievement_progress", OnAchievementProgress);
		localAchievementManagerObject = GameObject.FindWithTag("LOCAL_ACHIEVEMENT_MANAGER");
	}

	void OnDestroy() {
		GameCenterManager.Dispatcher.removeEventListener("game_center_achievement_progress", OnAchievementProgress);
	}

	/// <summary>
	/// Runs only when an object tagged SteamManager exists. The true argument tells Steam to clear
	/// achievements as well as stats.
	/// </summary>
	public void ResetAchievements() {
		if(GameObject.FindWithTag("SteamManager")) {
			Debug.Log("Resetting achievements");
			Steamworks.SteamUserStats.ResetAllStats(true);
		}
	}

	/// <summary>
	/// Needs at least three entries: [0] is a board index, [1] the score for that board and [2] the
	/// total points, which always go to board 29. For example, {5, 1200, 8000} queues 1200 on board
	/// 5 and 8000 on board 29. A shorter list throws ArgumentOutOfRangeException before anything is
	/// queued for the missing entry.
	/// </summary>
	public void SubmitScoreToChallengeLeaderboard(List<int> steamLeaderboardIndex__score__totalPoints) {
		LeaderboardSubmissionHelper.AddScoreToSubmit(steamLeaderboardIndex__score__totalPoints[0], steamLeaderboardIndex__score__totalPoints[1]);
		LeaderboardSubmissionHelper.AddScoreToSubmit(29, steamLeaderboardIndex__score__totalPoints[2]);
	}

	/// <summary>
	/// None of the score methods check for challenge mode, unlike the achievement methods, so
	/// scores are queued whatever mode is active.
	/// </summary>
	public void SubmitScoreToStandardLeaderboard(int score) {
		LeaderboardSubmissionHelper.AddScoreToSubmit(0, score);
	}

	public void SubmitScoreToMonthlyLeaderboard(int score) {
		LeaderboardSubmissionHelper.AddScoreToSubmit(7, score);
	}

	/// <summary>
	/// values[0] is the board index and values[1] the score, so the list needs at least two
	/// entries.
	/// </summary>
	public void SubmitSpeedrunScore(List<int> values) {
		LeaderboardSubmissionHelper.AddScoreToSubmit(values[0], values[1]);
	}

	/// <summary>
	/// Every achievement method reaches Steam through this helper, which repeats the challenge-mode
	/// check. SetAchievement only changes Steam's local state, and the StoreStats call that follows
	/// uploads it. Nothing happens without an object tagged SteamManager.
	/// </summary>
	void SetSteamAchievement(string achID) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("SteamManager")) {
			Steamworks.SteamUserStats.SetAchievement(achID);
			Steamworks.SteamUserStats.StoreStats();
		}
	}

	/// <summary>
	/// Only logs the result. e.data is expected to be an ISN_AchievementProgressResult: a payload
	/// of any other type becomes null through the as cast, and the IsSucceeded read then throws.
	/// </summary>
	private void OnAchievementProgress (CEvent e){
		Debug.Log("***OnAchievementProgress");

		ISN_AchievementProgressResult result = e.data as ISN_AchievementProgressResult;

		if(result.IsSucceeded) {
			AchievementTemplate ach = result.info;
			Debug.Log(ach.id + ":  " + ach.progress);
		}
	}

	/// <summary>
	/// Reports elapsed seconds to the Game Center board named 10RoomChallenge. The 20 to 60 room
	/// versions below differ only in board name and in having no log line. Nothing is sent in
	/// challenge mode, or unless the GameCenterAuthenticated object exists, which IosNativeHelper
	/// creates after a successful sign-in.
	/// </summary>
	void Submit10RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "10RoomChallenge");
			Debug.Log("Submitted 10 room challenge");
		}
	}

	void Submit20RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "20RoomChallenge");
		}
	}

	void Submit30RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "30RoomChallenge");
		}
	}

	void Submit40RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "40RoomChallenge");
		}
	}

	void Submit50RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "50RoomChallenge");
		}
	}

	void Submit60RoomChallenge(int seconds) {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated")) {
			GameCenterManager.ReportScore(seconds, "60RoomChallenge");
		}
	}




	/// <summary>
	/// Model for every achievement method below. In challenge mode nothing happens. Game Center
	/// gets 100 percent, a full unlock, only when signed in. Steam is tried on its own. The local
	/// manager then receives the display title through SendMessage, which logs an error if nothing
	/// on that object answers to EarnAchievementWithTitle.
	/// </summary>
	void Reached10Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		Debug.Log("Setting ReachRoom10 achievement");

		// The Game Center and Steam steps don't depend on each other, so where both are available
		// the same unlock reaches both.
		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom10");
		SetSteamAchievement("ReachRoom10");
		// Unity's bool test is false for null and for a destroyed object, so a manager destroyed
		// after Start is skipped as well.
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 10");
		}
	}

	void Reached20Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom20");
		SetSteamAchievement("ReachRoom20");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 20");
		}
	}

	void Reached30Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom30");
		SetSteamAchievement("ReachRoom30");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 30");
		}
	}

	void Reached40Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom40");
		SetSteamAchievement("ReachRoom40");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 40");
		}
	}

	void Reached50Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom50");
		SetSteamAchievement("ReachRoom50");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 50");
		}
	}

	void Reached60Rooms() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "ReachRoom60");
		SetSteamAchievement("ReachRoom60");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Room 60");
		}
	}

	/// <summary>
	/// The service id and the local title can differ: GrenadeSuicide is shown locally as Death by
	/// Grenades. The id must match the achievement as it is registered with each service, and the
	/// title is what the local manager receives.
	/// </summary>
	void KilledByGrenade() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "GrenadeSuicide");
		SetSteamAchievement("GrenadeSuicide");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Death by Grenades");
		}
	}

	void KilledByRocketLauncher() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "RocketLauncherSuicide");
		SetSteamAchievement("RocketLauncherSuicide");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Death by Rocket Launcher");
		}
	}

	/// <summary>
	/// Unlike the other achievement methods, this one asks GameCenterManager.IsPlayerAuthenticated
	/// directly instead of looking for the GameCenterAuthenticated tag object.
	/// </summary>
	void EmeraldDaggerBackstab() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameCenterManager.IsPlayerAuthenticated)
			GameCenterManager.SubmitAchievement(100.0f, "EmeraldDaggerBackstab");
		SetSteamAchievement("EmeraldDaggerBackstab");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Stealthy Backstab");
		}
	}

	void HydraSlain() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "HydraSlayer");
		SetSteamAchievement("HydraSlayer");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Hydra Slayer");
		}
	}

	void JazzaSlain() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "JazzaSlayer");
		SetSteamAchievement("JazzaSlayer");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Nightmare Begone");
		}
	}

	/// <summary>
	/// Like the rest, this method can run more than once. Each call sends the unlock again, because
	/// there is no record here of what was already earned.
	/// </summary>
	void TallowmereRescued() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "RescueTallowmere");
		SetSteamAchievement("RescueTallowmere");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Rescue Lady Tallowmere");
		}
	}

	void FlagFetched() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "FlagFetcher");
		SetSteamAchievement("FlagFetcher");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Flag Fetcher");
		}
	}

	void FlagRunner() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "FlagRunner");
		SetSteamAchievement("FlagRunner");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Flag Runner");
		}
	}

	void MmmTasty() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "MmmTasty");
		SetSteamAchievement("MmmTasty");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Mmm, Tasty");
		}
	}

	void HealPlease() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "HealPlease");
		SetSteamAchievement("HealPlease");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Heal Please");
		}
	}

	/// <summary>
	/// Weaponry, outfit, headgear and shield each come in Legendary, Mythical and Otherworldly
	/// forms. Each form is a separate achievement, and nothing here checks that a lower tier was
	/// earned first.
	/// </summary>
	void LegendaryWeaponry() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "LegendaryWeaponry");
		SetSteamAchievement("LegendaryWeaponry");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Legendary Weaponry");
		}
	}

	void MythicalWeaponry() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "MythicalWeaponry");
		SetSteamAchievement("MythicalWeaponry");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Mythical Weaponry");
		}
	}

	void OtherworldlyWeaponry() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "OtherworldlyWeaponry");
		SetSteamAchievement("OtherworldlyWeaponry");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Otherworldly Weaponry");
		}
	}

	void LegendaryOutfit() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "LegendaryOutfit");
		SetSteamAchievement("LegendaryOutfit");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Legendary Outfit");
		}
	}

	void MythicalOutfit() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "MythicalOutfit");
		SetSteamAchievement("MythicalOutfit");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Mythical Outfit");
		}
	}

	void OtherworldlyOutfit() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "OtherworldlyOutfit");
		SetSteamAchievement("OtherworldlyOutfit");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Otherworldly Outfit");
		}
	}

	void LegendaryHeadgear() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "LegendaryHeadgear");
		SetSteamAchievement("LegendaryHeadgear");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Legendary Headgear");
		}
	}

	void MythicalHeadgear() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "MythicalHeadgear");
		SetSteamAchievement("MythicalHeadgear");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Mythical Headgear");
		}
	}

	void OtherworldlyHeadgear() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "OtherworldlyHeadgear");
		SetSteamAchievement("OtherworldlyHeadgear");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Otherworldly Headgear");
		}
	}

	/// <summary>
	/// Shield ids end in Shield while the local titles end in Shieldbearer, so one can't be derived
	/// from the other, and both strings must be kept by hand.
	/// </summary>
	void LegendaryShield() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "LegendaryShield");
		SetSteamAchievement("LegendaryShield");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Legendary Shieldbearer");
		}
	}

	void MythicalShield() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "MythicalShield");
		SetSteamAchievement("MythicalShield");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Mythical Shieldbearer");
		}
	}

	/// <summary>
	/// The last of the tiered set. A new achievement follows this same shape: a challenge-mode
	/// guard, an id shared by Game Center and Steam, and a title for the local manager.
	/// </summary>
	void OtherworldlyShield() {
		if(GameObject.FindGameObjectWithTag("CHALLENGE_MODE_IS_ACTIVE"))
			return;

		if(GameObject.FindWithTag("GameCenterAuthenticated"))
			GameCenterManager.SubmitAchievement(100.0f, "OtherworldlyShield");
		SetSteamAchievement("OtherworldlyShield");
		if(localAchievementManagerObject) {
			localAchievementManagerObject.SendMessage("EarnAchievementWithTitle", "Otherworldly Shieldbearer");
		}
	}
}

using System.Collections.Generic;
using System.Linq;
using Steamworks;
using UnionAssets.FLE;
using UnityEngine;
using Xunit;

public class AchievementTests : SceneTest
{
	readonly GameObject achievements;
	readonly LocalAchievementManager local;

	public AchievementTests()
	{
		// Passing true clears both the set and the stored Steam achievements; clearing the Game
		// Center stores and the queue means no test sees another test's results.
		SteamUserStats.ResetAllStats(true);
		GameCenterManager.ResetAchievements();
		GameCenterManager.Scores.Clear();
		LeaderboardSubmissionHelper.scoresToSubmit.Clear();
		local = Tagged("LOCAL_ACHIEVEMENT_MANAGER").AddComponent<LocalAchievementManager>();
		achievements = new GameObject { name = "Achievements" };
		achievements.AddComponent<AchievementHelper>();
	}

	[Fact]
	public void AwardReachesGameCenterSteamAndTheLocalTrackerOnce()
	{
		Tagged("SteamManager");
		Tagged("GameCenterAuthenticated");
		Run(1f / 60f);
		// The same award is sent twice, yet the local list must hold its title only once, because
		// EarnAchievementWithTitle skips a title it already has.
		achievements.SendMessage("Reached10Rooms");
		achievements.SendMessage("Reached10Rooms");
		Assert.Equal(100f, GameCenterManager.Achievements["ReachRoom10"]);
		Assert.Contains("ReachRoom10", SteamUserStats.StoredAchievements);
		Assert.Equal(new[] { "Room 10" }, local.earnedAchievementTitles);
		// The two spaces before 100 are part of the log line the test expects.
		Assert.Contains("ReachRoom10:  100", log.ToString());

		// The next scene's helper replaces this one, whose progress listener goes with it.
		Object.Destroy(achievements);
		new GameObject().AddComponent<AchievementHelper>();
		Run(1f / 60f);
		GameCenterManager.SubmitAchievement(100f, "ReachRoom20");
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("ReachRoom20:  100"));
	}

	[Fact]
	public void ChallengeModeBlocksAwardsAndRoomChallengeTimes()
	{
		Tagged("SteamManager");
		Tagged("GameCenterAuthenticated");
		// With this marker present, neither the award nor the 95 challenge time may reach any
		// store, including the local list.
		Tagged("CHALLENGE_MODE_IS_ACTIVE");
		Run(1f / 60f);
		achievements.SendMessage("Reached10Rooms");
		achievements.SendMessage("Submit10RoomChallenge", 95);
		Assert.Empty(GameCenterManager.Achievements);
		Assert.Empty(GameCenterManager.Scores);
		Assert.Empty(SteamUserStats.SetAchievements);
		Assert.Empty(local.earnedAchievementTitles);
	}

	[Fact]
	public void EachServiceIsSkippedWhenItIsAbsent()
	{
		// Neither the Steam marker nor the Game Center marker exists, and init leaves
		// IsPlayerAuthenticated false, so only the local titles are expected, in the order they
		// were sent.
		GameCenterManager.PlayerSignedInOnDevice = false;
		GameCenterManager.init();
		Run(1f / 60f);
		achievements.SendMessage("HydraSlain");
		achievements.SendMessage("EmeraldDaggerBackstab");
		achievements.SendMessage("Submit20RoomChallenge", 120);
		Assert.Empty(GameCenterManager.Achievements);
		Assert.Empty(GameCenterManager.Scores);
		Assert.Empty(SteamUserStats.SetAchievements);
		Assert.Equal(new[] { "Hydra Slayer", "Stealthy Backstab" }, local.earnedAchievementTitles);

		// No Game Center marker is tagged here, yet once init succeeds the next award is expected
		// to reach Game Center.
		GameCenterManager.PlayerSignedInOnDevice = true;
		GameCenterManager.init();
		achievements.SendMessage("EmeraldDaggerBackstab");
		Assert.Equal(new[] { "EmeraldDaggerBackstab" }, GameCenterManager.Achievements.Keys);
	}

	[Fact]
	public void RoomChallengeTimeGoesToItsBoard()
	{
		Tagged("GameCenterAuthenticated");
		Run(1f / 60f);
		achievements.SendMessage("Submit30RoomChallenge", 95);
		Assert.Equal(new long[] { 95 }, GameCenterManager.Scores["30RoomChallenge"]);
	}

	[Fact]
	public void LeaderboardScoresAreQueuedOnTheirBoards()
	{
		Run(1f / 60f);
		AchievementHelper helper = achievements.GetComponent<AchievementHelper>();
		helper.SubmitScoreToChallengeLeaderboard(new List<int> { 12, 340, 9000 });
		helper.SubmitScoreToStandardLeaderboard(500);
		helper.SubmitScoreToMonthlyLeaderboard(600);
		achievements.SendMessage("SubmitSpeedrunScore", new List<int> { 3, 77 });
		// Expected order of the (board, score) pairs: both challenge pairs, then standard 500 on
		// board 0, monthly 600 on board 7, and the speedrun pair as sent.
		Assert.Equal(new[] { (12, 340), (29, 9000), (0, 500), (7, 600), (3, 77) },
			LeaderboardSubmissionHelper.scoresToSubmit.Select(s => (s.leaderboardIndex, s.score)));
	}

	[Fact]
	public void ResetClearsSteamOnlyWithASteamManagerAndGameCenterThroughTheIosHelper()
	{
		achievements.AddComponent<IosNativeHelper>();
		Tagged("GameCenterAuthenticated");
		Run(1f / 60f);
		SteamUserStats.SetAchievement("ReachRoom10");
		achievements.SendMessage("ResetAchievements");
		// Without a SteamManager marker, the reset must leave Steam's set achievements untouched.
		Assert.NotEmpty(SteamUserStats.SetAchievements);

		Tagged("SteamManager");
		achievements.SendMessage("Reached20Rooms");
		achievements.SendMessage("ResetAchievements");
		Assert.Empty(SteamUserStats.SetAchievements);
		Assert.Empty(SteamUserStats.StoredAchievements);
		// A Steam reset does not clear Game Center; only ResetIosAchievements, on the
		// IosNativeHelper, empties it.
		Assert.NotEmpty(GameCenterManager.Achievements);
		achievements.SendMessage("ResetIosAchievements");
		Assert.Empty(GameCenterManager.Achievements);
	}

	[Fact]
	public void SignInLeavesAMarkerOnceAndTheScreensShowWhatGameCenterHolds()
	{
		GameCenterManager.PlayerSignedInOnDevice = true;
		GameObject helper = new GameObject();
		helper.AddComponent<IosNativeHelper>();
		Run(1f / 60f);
		GameObject marker = GameObject.FindWithTag("GameCenterAuthenticated");
		Assert.True(marker && marker.dontDestroyOnLoad);
		// A second helper in a later frame must not sign in again: the test expects exactly one
		// initializing line.
		new GameObject().AddComponent<IosNativeHelper>();
		Run(1f / 60f);
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("Initializing GameCenterManager"));

		GameCenterManager.SubmitAchievement(100f, "HydraSlayer");
		GameCenterManager.ReportScore(95, "10RoomChallenge");
		helper.SendMessage("ShowLeaderboards");
		helper.SendMessage("ShowAchievements");
		Assert.Contains("Leaderboard 10RoomChallenge: 95", log.ToString());
		Assert.Contains("Achievement HydraSlayer: 100%", log.ToString());
	}

	[Fact]
	public void FailedSignInWarnsAndLeavesNoMarker()
	{
		GameCenterManager.PlayerSignedInOnDevice = false;
		new GameObject().AddComponent<IosNativeHelper>();
		Run(1f / 60f);
		Assert.Contains("Warning: ***Player Authed Failed", log.ToString());
		Assert.Null(GameObject.FindWithTag("GameCenterAuthenticated"));
		Assert.False(GameCenterManager.IsPlayerAuthenticated);

		// The next scene's helper signs in: one marker, not one for each earlier try.
		GameCenterManager.PlayerSignedInOnDevice = true;
		new GameObject().AddComponent<IosNativeHelper>();
		Run(1f / 60f);
		// Only one success line is expected, so the earlier failed try left no pending sign-in
		// behind.
		Assert.Single(log.ToString().Split('\n'), line => line.Trim() == "***Player Authed");
	}
}

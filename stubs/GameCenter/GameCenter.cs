// Stand-in for Game Center and its plug-in (UnionAssets.FLE): no Game Center on these machines. It
// signs the local player in when the host's part says one is signed in on the device, records
// achievements and scores for a run to read, and dispatches the plug-in's events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public readonly object data;

		public CEvent(object data) => this.data = data;
	}

	public class EventDispatcher
	{
		readonly List<(string name, Action<CEvent> handler)> listeners = new List<(string, Action<CEvent>)>();

		public void addEventListener(string eventName, Action<CEvent> handler) => listeners.Add((eventName, handler));

		public void removeEventListener(string eventName, Action<CEvent> handler) => listeners.Remove((eventName, handler));

		public void dispatch(string eventName, object data)
		{
			foreach (var listener in listeners.Where(l => l.name == eventName).ToList())
				listener.handler(new CEvent(data));
		}
	}

	public class ISN_Result
	{
		public readonly bool IsSucceeded;

		public ISN_Result(bool succeeded) => IsSucceeded = succeeded;
	}

	public class AchievementTemplate
	{
		public string id;
		public float progress;
	}

	public class ISN_AchievementProgressResult : ISN_Result
	{
		public readonly AchievementTemplate info;

		public ISN_AchievementProgressResult(AchievementTemplate info) : base(true) => this.info = info;
	}

	public static class GameCenterManager
	{
		/// <summary>The host's part: whether a player is signed in on the device, so that init succeeds.</summary>
		public static bool PlayerSignedInOnDevice;

		public static readonly EventDispatcher Dispatcher = new EventDispatcher();
		public static readonly Dictionary<string, float> Achievements = new Dictionary<string, float>();
		public static readonly Dictionary<string, List<long>> Scores = new Dictionary<string, List<long>>();

		public static bool IsPlayerAuthenticated { get; private set; }

		public static void init()
		{
			IsPlayerAuthenticated = PlayerSignedInOnDevice;
			Dispatcher.dispatch("game_center_player_authenticated", new ISN_Result(IsPlayerAuthenticated));
		}

		public static void SubmitAchievement(float percent, string achievementId)
		{
			Achievements[achievementId] = percent;
			Dispatcher.dispatch("game_center_achievement_progress", new ISN_AchievementProgressResult(new AchievementTemplate { id = achievementId, progress = percent }));
		}

		public static void ReportScore(long score, string leaderboardId)
		{
			if (!Scores.ContainsKey(leaderboardId))
				Scores[leaderboardId] = new List<long>();
			Scores[leaderboardId].Add(score);
		}

		public static void ResetAchievements() => Achievements.Clear();

		public static void ShowLeaderboards()
		{
			foreach (var board in Scores)
				Console.WriteLine("Leaderboard " + board.Key + ": " + string.Join(", ", board.Value));
		}

		public static void ShowAchievements()
		{
			foreach (var achievement in Achievements)
				Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + "%");
		}
	}
}

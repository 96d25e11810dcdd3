// Stand-in for the Steam client's user stats (no Steam on these machines): it keeps the
// achievements that were set and those that were stored, for a run to read.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamUserStats
	{
		public static readonly HashSet<string> SetAchievements = new HashSet<string>();
		public static readonly HashSet<string> StoredAchievements = new HashSet<string>();

		public static bool SetAchievement(string name)
		{
			SetAchievements.Add(name);
			return true;
		}

		/// <summary>Stores what is set now.</summary>
		public static bool StoreStats()
		{
			StoredAchievements.Clear();
			StoredAchievements.UnionWith(SetAchievements);
			return true;
		}

		/// <summary>There are no stats here; with achievementsToo the achievements are cleared, set and stored.</summary>
		public static bool ResetAllStats(bool achievementsToo)
		{
			if (achievementsToo)
			{
				SetAchievements.Clear();
				StoredAchievements.Clear();
			}
			return true;
		}
	}
}

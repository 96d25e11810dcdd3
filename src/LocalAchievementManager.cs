using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on the LOCAL_ACHIEVEMENT_MANAGER tagged object. AchievementHelper sends it each award by
/// display title, and each title is marked earned once.
/// </summary>
public class LocalAchievementManager : MonoBehaviour {

	public List<string> earnedAchievementTitles = new List<string>();

	void EarnAchievementWithTitle(string title) {
		if(!earnedAchievementTitles.Contains(title)) {
			earnedAchievementTitles.Add(title);
			Debug.Log("Achievement earned: " + title);
		}
	}
}

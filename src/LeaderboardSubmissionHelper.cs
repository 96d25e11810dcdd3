using System.Collections.Generic;

/// <summary>
/// Holds the leaderboard scores waiting to be submitted, in the order they were added.
/// </summary>
public class LeaderboardSubmissionHelper {

	public static List<LeaderboardScoreToSubmit> scoresToSubmit = new List<LeaderboardScoreToSubmit>();

	public static void AddScoreToSubmit(int leaderboardIndex, int score) {
		LeaderboardScoreToSubmit scoreToSubmit = new LeaderboardScoreToSubmit();
		scoreToSubmit.leaderboardIndex = leaderboardIndex;
		scoreToSubmit.score = score;
		scoresToSubmit.Add(scoreToSubmit);
	}
}

/// <summary>
/// Pairs a leaderboard index with a score; the index starts at -1 until assigned.
/// </summary>
public class LeaderboardScoreToSubmit {

	public int leaderboardIndex = -1;
	public int score;
}

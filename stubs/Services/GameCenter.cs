// Third-party stand-in: iOS Native plugin Game Center; the player is never authenticated, so scores and achievements are logged and dropped.
public static class GameCenterManager
{
	public static void ReportScore(long score, string leaderboardId) { ReportScore(score, leaderboardId, 0L); }
	public static void ReportScore(long score, string leaderboardId, long context)
	{
		ServiceCallbacks.Log("GameCenter", "not authenticated, score " + score + " for " + leaderboardId + " dropped");
	}
	public static void SubmitAchievement(float percent, string achievementId, bool notifyComplete)
	{
		ServiceCallbacks.Log("GameCenter", "not authenticated, achievement " + achievementId + " at " + percent + "% dropped");
	}
}

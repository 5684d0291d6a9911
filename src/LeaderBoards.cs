/*
 * Tracks three best-value stats, saves them to PlayerPrefs and reports them to Google Play Games
 * leaderboards through Unity's Social API. Init runs its body once per process, guarded by a
 * static flag: it activates the Play Games platform, starts authentication and loads the saved
 * values. SaveScoresForLeaderBoard saves and reports all three values on every call, whether or
 * not they changed.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class LeaderBoards  {

	public int _maxPlayerDeaths;
	public int _maxEnemyKills;
	public int _maxCoinsEarned;

	public static bool ValuesInitialized = false;
	private static LeaderBoards instance;
	
	public static LeaderBoards GetInstance()
	{
		// singleton class
		if(instance==null){
			instance = new LeaderBoards();
		}
		return instance;
	}

	public void Init()
	{
		// The flag is static, so calling Init again, even from elsewhere, never re-activates or
		// re-authenticates.
		if (!ValuesInitialized)
		{
			PlayGamesPlatform.Activate();
			Authenticate();
            DoLeaderboard();
            _maxPlayerDeaths = PlayerPrefs.GetInt("MAX_PLAYER_DEATHS", 0);
            _maxEnemyKills = PlayerPrefs.GetInt("MAX_ENEMY_KILLS", 0);
            _maxCoinsEarned = PlayerPrefs.GetInt("MAX_COINS_EARNED", 0);
			ValuesInitialized = true;
		}

	}

    public void SaveScoresForLeaderBoard()
    {
        PlayerPrefs.SetInt("MAX_PLAYER_DEATHS", _maxPlayerDeaths);
        ReportScore(_maxPlayerDeaths, "LEADERBOARD_ID_PLAYER_DEATHS");

        PlayerPrefs.SetInt("MAX_ENEMY_KILLS", _maxEnemyKills);
        ReportScore(_maxEnemyKills, "LEADERBOARD_ID_ENEMY_KILLS");

        PlayerPrefs.SetInt("MAX_COINS_EARNED", _maxCoinsEarned);
        ReportScore(_maxCoinsEarned, "LEADERBOARD_ID_COINS_EARNED");
    }
	
	private void Authenticate()
	{
		// Authentication is asynchronous and Init does not wait for it; the callback only logs the
		// result.
		Social.localUser.Authenticate((bool success) => {
			if (success)
			{
				Debug.Log("Authentication successful");
				string userInfo = "Username: " + Social.localUser.userName + 
					"\nUser ID: " + Social.localUser.id + 
						"\nIsUnderage: " + Social.localUser.underage;
				Debug.Log (userInfo);
			}
			else
				Debug.Log("Authentication failed");
		});
	}
	
	private void DoLeaderboard()
	{
	}
	
	private void DidLoadLeaderboard(bool result)
	{
		// Loads scores for the board ID "Leaderboard" and logs each entry's user, value and date,
		// or logs that none loaded.
		Social.LoadScores ("Leaderboard", delegate(IScore[] scores) {
			if (scores.Length > 0)
			{
				Debug.Log("Got " + scores.Length + " scores");
				string myScores = "Leaderboard:\n";
				foreach (IScore score in scores)
					myScores += "\t" + score.userID + " " + score.formattedValue + " " + score.date + "\n";
				Debug.Log (myScores);
			}
			else
				Debug.Log("No scores loaded");
		});
	}
	
	/// <summary>
	/// The int stats widen to long here; the callback only logs success or failure, and a failed
	/// report is not retried.
	/// </summary>
	private void ReportScore(long score, string leaderboardID)
	{ 
		
		Debug.Log("Reporting score " + score+"leaderboard"+leaderboardID);
		Social.ReportScore(score, leaderboardID, delegate(bool success) {
			Debug.Log(success ? "Reported score successfully" : "Failed to report score");
		});
		
	}
}

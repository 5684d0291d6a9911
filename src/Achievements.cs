using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Plain singleton like LeaderBoards. Each category checks the game state its name points at and
/// reports an achievement through Social once its mark is reached.
/// </summary>
public class Achievements  {

	public const int BURGERS_MARK = 50;
	public const int COINS_MARK = 1000;

	private static Achievements instance;

	public static Achievements GetInstance()
	{
		// singleton class
		if(instance==null){
			instance = new Achievements();
		}
		return instance;
	}

	public void Init()
	{
		// Nothing to set up: the platform itself is activated by LeaderBoards.Init.
	}

	public void CheckAchievements(string category)
	{
		switch(category)
		{
		case "LevelProperties":
			// A level won with no enemy let through.
			if(GameManager.GetInstance()._EnemyPassed == 0)
				ReportProgress("ACHIEVEMENT_ID_FLAWLESS_LEVEL");
			break;
		case "Burgers":
			if(GameManager.GetInstance()._TotalBurgers >= BURGERS_MARK)
				ReportProgress("ACHIEVEMENT_ID_BURGER_HOARDER");
			break;
		case "Coins":
			if(GameManager.GetInstance()._TotalCoins >= COINS_MARK)
				ReportProgress("ACHIEVEMENT_ID_COIN_COLLECTOR");
			break;
		case "LevelUnlocks":
			int unlocked = 0;
			foreach(int status in LevelManagement.GetInstance().Level)
				unlocked += status;
			if(unlocked >= 9)
				ReportProgress("ACHIEVEMENT_ID_STAGE1_UNLOCKED");
			if(unlocked >= LevelManagement.GetInstance().TOTAL_LEVELS)
				ReportProgress("ACHIEVEMENT_ID_ALL_LEVELS_UNLOCKED");
			break;
		}
	}

	private void ReportProgress(string achievementID)
	{
		Debug.Log("Reporting achievement " + achievementID);
		Social.ReportProgress(achievementID, 100.0, delegate(bool success) {
			Debug.Log(success ? "Reported achievement successfully" : "Failed to report achievement");
		});
	}
}

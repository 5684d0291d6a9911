/*
 * Awake scales the main, GUI and optional notification cameras to the screen height, keeps the
 * screen awake, passes inspector values to GameManager and LevelManagement, and initialises those
 * two, then LeaderBoards and Achievements. Start sets enemy limits and counts. Each Update shows
 * the page for the current game state, refreshes burger and coin text, and advances GameManager's
 * states. LateUpdate rewrites the notification line, and OnGUI draws the coin total on a win.
 */
using UnityEngine;

public class main : MonoBehaviour
{
	public TextMesh TotalCoins;
	public TextMesh TotalBurgers;
	public TextMesh CoinsWon;
	public int _MinimumBurger;
	public int No_of_PowerUps;
	public int _EnemyCompromiseLimit;
	public GameObject gameWinPage;
	public GameObject gameLosePage;
	public GameObject gamePausePage;
	public Camera guiCam ;
	public Camera notificationCam;
	public int EnemeyCounter;
	public bool restrictPlayers_inField;
	public int restrictPlayersCount;
	public int enemySize;
	public GameObject loadingScreen;
	Rect coinTextRect ;
	public float coinRectX = 350;
	public float coinRectY = 155;
	private GUIStyle guiStyle = new GUIStyle();
	void Awake()
	{
		guiStyle.font = (Font)Resources.Load("Fonts/jcandlestickboldcond");
		guiStyle.alignment = TextAnchor.MiddleCenter;
		guiStyle.fontSize = 60;
		guiStyle.normal.textColor = new Color(0/255f ,254/255f , 197/255f);

		// Built once from coinRectX and coinRectY in reference units, so changing those fields
		// after Awake has no effect.
		coinTextRect = new Rect(coinRectX,coinRectY, 300,200);

		// Orthographic size is scaled by Screen.height / MAX_HEIGHT, so a screen at half the
		// reference height halves it.
		float valueInPercent = Camera.main.orthographicSize / GameManager.MAX_HEIGHT *100;
		Camera.main.orthographicSize = (valueInPercent / 100) * Screen.height;

		float valueInPercent1 = guiCam.orthographicSize / GameManager.MAX_HEIGHT * 100;
		guiCam.orthographicSize = (valueInPercent1 / 100) * Screen.height;
		if(notificationCam != null)
		{
			float valueInPercent2 = notificationCam.orthographicSize / GameManager.MAX_HEIGHT * 100;
			notificationCam.orthographicSize = (valueInPercent2 / 100) * Screen.height;
		}

		// Shows how to prevent the screen from sleeping.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Debug.Log("Android Sleep timing Here ");
		Debug.Log("Full in screen");
		Debug.LogError("Clear Player Pref before upload");

		// The minimum burger count is assigned before GameManager.Init runs; the player limit is
		// passed on only when restrictPlayers_inField is set.
		GameManager.GetInstance()._MinimumBurgerCOUNT = _MinimumBurger;

		GameManager.GetInstance().Init(No_of_PowerUps);

		LevelManagement.GetInstance().Init();

		if(restrictPlayers_inField == true)
		{
			LevelManagement.GetInstance().RestrictPlayers_inField = restrictPlayers_inField;
			LevelManagement.GetInstance().MaxPlayers_inField = restrictPlayersCount;
		}

		LeaderBoards.GetInstance().Init();
		Achievements.GetInstance().Init();
	}


	// Use this for initialization
	void Start()
	{
		GameManager.GetInstance()._MaxEnemyCOUNT = _EnemyCompromiseLimit;
		LevelManagement.GetInstance().totalEnemies = LevelManagement.GetInstance().Enemies_inField = enemySize;


	}

	// Update is called once per frame
	void Update() 
	{
		EnemeyCounter = LevelManagement.GetInstance().Enemies_inField;

		CheckGameOverStatus();

		ScoreUpdate();

		// Called after the page checks, so any state it changes here shows up in the pages on the
		// next frame.
		GameManager.GetInstance().UpdateGameStates();
	}

	void LateUpdate()
	{
		// Remaining allowance before the enemy limit: a limit of 10 with 3 passed gives "3 Enemies
		// Crossed; Damage Limited To 7". The line is skipped while NotificationScroll.isBlinkText
		// is set.
		int Damage_unallocated = GameManager.GetInstance()._MaxEnemyCOUNT - GameManager.GetInstance()._EnemyPassed;
		if(!NotificationScroll.isBlinkText)
			LevelManagement.GetInstance().NotificationMessage = GameManager.GetInstance()._EnemyPassed + " Enemies Crossed" + "; " + "Damage Limited To " + Damage_unallocated;
	}

	void ScoreUpdate()
	{
		// Pads to two digits: 7 shows as " 07" and 12 as " 12".
		if( GameManager.GetInstance()._TotalBurgers < 10)
		{
			TotalBurgers.text = " 0" + GameManager.GetInstance()._TotalBurgers.ToString("f0");
		}
		else
		{
			TotalBurgers.text = " " +  GameManager.GetInstance()._TotalBurgers.ToString("f0");
		}

		TotalCoins.text = "" +GameManager.GetInstance()._TotalCoins;
	}
	
	void CheckGameOverStatus()
	{
		if(GameManager.GetInstance().getGameState() == GAMESTATES.GameOver)
		{
			if(GameManager.GetInstance().isGameWin == false)
			{
				gameLosePage.SetActive(true);
			}
			else
			{
				GameManager.GetInstance().isGameWin = true;
				gameWinPage.SetActive(true);
			}
		}

		// Resume is turned into InGame on the first check that sees it, after the pause page is
		// hidden.
		if(GameManager.GetInstance().getGameState() == GAMESTATES.Resume)
		{
			gamePausePage.SetActive(false);
			GameManager.GetInstance().setGameState(GAMESTATES.InGame);
		}
		if(GameManager.GetInstance().getGameState() == GAMESTATES.Paused)
		{
			if(gamePausePage != null)
				gamePausePage.SetActive(true);
		}
	}

	void OnGUI()
	{
		if(GameManager.GetInstance().getGameState() == GAMESTATES.GameOver && GameManager.GetInstance().isGameWin == true)
		{
			string coins = "" + TotalCoins.text + " coins";
			GUI.Label(SetResSpecificRect(coinTextRect),coins,guiStyle);
		}
	}

	/// <summary>
	/// Rect is a struct, so coinTextRect is passed as a copy and keeps its reference units; scaling
	/// on every OnGUI call does not compound. x and width scale by Screen.width / MAX_WIDTH, y and
	/// height by Screen.height / MAX_HEIGHT.
	/// </summary>
	private Rect SetResSpecificRect(Rect rectangle)
	{
		float valueInPercent = rectangle.x / GameManager.MAX_WIDTH * 100;
		float valueInpercent2 = rectangle.y / GameManager.MAX_HEIGHT * 100;
		rectangle.x = (valueInPercent / 100) * Screen.width;
		rectangle.y = (valueInpercent2 / 100) * Screen.height;
		
		valueInPercent = rectangle.width / GameManager.MAX_WIDTH * 100;
		valueInpercent2 = rectangle.height / GameManager.MAX_HEIGHT * 100;
		rectangle.width = (valueInPercent / 100) * Screen.width;
		rectangle.height = (valueInpercent2 / 100) * Screen.height;
		return rectangle;
	}
}

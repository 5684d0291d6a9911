/*
 * Holds game-wide state in a lazily created plain singleton: counters, settings loaded from
 * PlayerPrefs, audio source lists, and a static game state. setGameState applies each state's side
 * effects, such as time scale, listener volume, music, saving, achievements and ads. Init reads
 * musicSourceStore and sfxSourceStore, so both arrays must be assigned before it runs, and
 * MusicVolume relies on the volumes Init records.
 */
using UnityEngine;
using System;

public class GameManager {
	
	/// <summary>
	/// These are the reference resolution that other scripts use to turn design-space values into
	/// percentages of Screen.width and Screen.height.
	/// </summary>
	public const float MAX_WIDTH = 1024f;
	public const float MAX_HEIGHT = 768f;
	
	public MENUSTATES menuState;
	public float _MasterSpeed;
	public int AdditionalBurgers;
	public float _masterSFX_VolOffset = 1;
	/// <summary>
	/// The state is static, so it outlives the instance, and Init never resets it.
	/// </summary>
	public static GAMESTATES gameState = GAMESTATES.Menu;
	public int _TotalCoins;
	public int _TotalBurgers;
	public int _TotalChillies;
	public int _MaxEnemyCOUNT, _EnemyPassed;
	public int _MinimumBurgerCOUNT;

	public int ReviveKeys;
	
	public bool isGameWin=false,isGamePaused = false,isMusicON,isSFXON;

	public int isTutorialOn,isStoryModeOn;
	
	public AudioSource[] sfxSourceStore;
	public AudioSource[] musicSourceStore;
	
	public static bool initDone = false;
	public GameObject chilliBar;
	public GameObject[] powerUpSlot;

	public DateTime recordingStartedAt;
	public bool firstVideoRecorded = false;
	public SoundManager soundMangerObj;


	//to maintain one instance in the game
	private static GameManager instance;
	
	public int AdsRemoved;

	public static GameManager GetInstance()
	{
		// singleton class
		if(instance==null){
			instance = new GameManager();
		}

		return instance;
	}

	public void Init(int No_of_PowerUps)
	{
		AdMobAndroid.setTestDevices(new string[]{"TEST_DEVICE_ID_1","TEST_DEVICE_ID_2","TEST_DEVICE_ID_3","TEST_DEVICE_ID_4"});
		AdsRemoved = PlayerPrefs.GetInt("REMOVE_ADS",0);

		soundMangerObj = GameObject.FindWithTag("SoundManager").GetComponent<SoundManager>();
		isGameWin = false;
		isGamePaused = false;
		isMusicON = true;
		isSFXON = true;
		isTutorialOn = PlayerPrefs.GetInt ("Tutorial", 0);    //load tutorial option from the PlayerPrefs 
		isStoryModeOn = PlayerPrefs.GetInt ("StoryMode", 0);    //load story mode option from the PlayerPrefs 
		
		
		AdditionalBurgers = PlayerPrefs.GetInt ("ADDITIONAL_BURGERS", 0);  //load additional burgers from PlayerPrefs
		ReviveKeys = PlayerPrefs.GetInt ("REVIVE_KEYS", 0);
		
		// The burger count is set only if the state is already InGame when Init runs. For example,
		// 3 extra burgers and a minimum of 5 give 8; zero or negative extras give the minimum.
		if (gameState == GAMESTATES.InGame) {
			if (AdditionalBurgers > 0) {
				_TotalBurgers = AdditionalBurgers + _MinimumBurgerCOUNT;
			} else {
				_TotalBurgers = _MinimumBurgerCOUNT;
			}
			
			_EnemyPassed = 0;
			_MasterSpeed = 0;

			_TotalChillies = No_of_PowerUps;
		}
		
		_TotalCoins = PlayerPrefs.GetInt ("coins", 0);
	
		// The authored music volumes must be captured before MusicVolume runs, because MusicVolume
		// caps each source at them.
		GetActualMusicVolumes();
		MusicVolume(PlayerPrefs.GetFloat("MusicVol",1.0f));
		_masterSFX_VolOffset = PlayerPrefs.GetFloat ("SFXVol", 1.0f);
		SFX_Volume(_masterSFX_VolOffset);
	}
	
	public void Start() {}
	
	public GAMESTATES getGameState() 
 	{
		return gameState;
	}
	
	//function to set game state
	public void setGameState(GAMESTATES currentGameState) {
		// The state is stored before the switch, so Revive can call back into setGameState to
		// reach InGame.
		gameState = currentGameState;
		
		switch (gameState) {
		case GAMESTATES.Menu:
			AudioListener.volume = 1f;
			_EnemyPassed = 0;
			Time.timeScale = 1;

			break;
		// Revive spends one key and saves the new count, restarts music if it is on, and then
		// enters InGame, which sets the final time scale.
		case GAMESTATES.Revive:
			ReviveKeys--;
			PlayerPrefs.SetInt("REVIVE_KEYS",ReviveKeys);
			_EnemyPassed = 0;
			Time.timeScale = 1;
			if(GetInstance().isMusicON)
			{
				for(int ctr = 0; ctr < musicSourceStore.Length; ctr++)
					musicSourceStore[ctr].Play();
			}
			setGameState(GAMESTATES.InGame);
			break;
		case GAMESTATES.InGame:
			
			// While an objective is shown, gameplay stays frozen at time scale 0.
			if(LevelManagement.GetInstance().isObjectiveOn)
			{
				Time.timeScale = 0;
			}
			else
			{			
				Time.timeScale = 1;
			}
			
			AudioListener.volume =1f;
			
			Debug.Log("ingame");
			break;
		case GAMESTATES.Paused:
			Time.timeScale = 0;
			// Pausing freezes time, halves overall audio and saves progress.
			AudioListener.volume = .5f;
			SaveGame();
			break;
		case GAMESTATES.InSelectionMode:
			break;
		case GAMESTATES.Resume:
			
			Time.timeScale = 1;
			AudioListener.volume = 1f;
			
			break;
		case GAMESTATES.GameOver:
			
			if(GetInstance().isMusicON)
			{
				for(int ctr = 0; ctr < musicSourceStore.Length; ctr++)
					musicSourceStore[ctr].Pause();
			}
			
			if (!isGameWin) {
				Time.timeScale = 0;

				//play lose sound here
				GetInstance().soundMangerObj.PlaySound(GetInstance().soundMangerObj.gameLose,GetInstance().soundMangerObj.gameLoseVolume);

			} else {
				Achievements.GetInstance().CheckAchievements("LevelProperties");
			
				// A win adds 10 coins for each enemy that did not pass; for example, 20 enemies
				// with 5 passed add 150.
				_TotalCoins +=(_MaxEnemyCOUNT - _EnemyPassed)*10;
				Achievements.GetInstance ().CheckAchievements ("Burgers");

				Achievements.GetInstance ().CheckAchievements ("Coins");

                // The coin leaderboard value is set before SaveGame, whose
                // SaveScoresForLeaderBoard call saves and reports it.
                LeaderBoards.GetInstance()._maxCoinsEarned = _TotalCoins;

				SaveGame();
				tiles.Tiles.Clear();
				Time.timeScale = 0;	
				GetInstance().soundMangerObj.PlaySound(GetInstance().soundMangerObj.gameWinSound,GetInstance().soundMangerObj.gameWinVolume);
			}
			
			//serve and display ad here
			if(GetInstance().AdsRemoved == 0)
			{
				Debug.Log("is interstitial ready? " + AdMobAndroid.isInterstitalReady());
				AdMobAndroid.displayInterstital();
			}
			
			break;
		}
	}
	
	public void UpdateGameStates() {
		
		switch (gameState) {
		case GAMESTATES.Menu:
			break;
		case GAMESTATES.InGame:
			break;
		case GAMESTATES.GameOver:
			break;
		
		}
	}

	//function to save data to continue
	public void SaveGame() {
		
		// Saves coins and leaderboard values, and on a win unlocks the next level and checks
		// unlock achievements.
		Debug.Log ("Curr Lev " + LevelManagement.currentLevel);
		PlayerPrefs.SetInt ("coins", _TotalCoins);

		LeaderBoards.GetInstance().SaveScoresForLeaderBoard();

		if (isGameWin) {
		
			// The next level is unlocked only when there is one after the current (0-based) level.
			if(LevelManagement.currentLevel + 1 < LevelManagement.GetInstance().TOTAL_LEVELS ) //only if its not last level
				LevelManagement.GetInstance().SetLevelStatus(LevelManagement.currentLevel+1);
			
			Achievements.GetInstance().CheckAchievements("LevelUnlocks");
		
		}
	}
	
	/// <summary>
	/// Applies the current isSFXON value to every effects source without changing the flag itself.
	/// </summary>
	public void ToggleSFX()
	{
		if (!GetInstance().isSFXON) {
			
			for(int ctr = 0; ctr < sfxSourceStore.Length; ctr++)
				sfxSourceStore[ctr].mute = true;
			
		} else if (GetInstance().isSFXON) {
			
			for(int ctr = 0; ctr < sfxSourceStore.Length; ctr++)
				sfxSourceStore[ctr].mute = false;
			
		}
	}
	
	/// <summary>
	/// Pauses or resumes music according to isMusicON without changing the flag.
	/// </summary>
	public void ToggleMUSIC()
	{
		if (!GetInstance().isMusicON) {
			
			for(int ctr = 0; ctr < musicSourceStore.Length; ctr++)
				musicSourceStore[ctr].Pause();
			
		} else if (GetInstance().isMusicON) {
			
			for(int ctr = 0; ctr < musicSourceStore.Length; ctr++)
				musicSourceStore[ctr].Play();
		}
	}
	
	/// <summary>
	/// This holds each music source's volume as it was when Init ran, in the same order as
	/// musicSourceStore.
	/// </summary>
	float[] ActualMusicVols = null;
	
	void GetActualMusicVolumes()
	{
		ActualMusicVols = new float[musicSourceStore.Length];
		
		for (int ctr=0; ctr < musicSourceStore.Length; ctr++) {
			ActualMusicVols[ctr] = musicSourceStore[ctr].volume;
		}
	}
	
	public void MusicVolume(float vol){
		for(int ctr = 0; ctr < musicSourceStore.Length; ctr++)
		{ 	
			// A source follows the setting but never rises past its authored volume, so a saved
			// 1.0 leaves every source as authored.
			musicSourceStore[ctr].volume = Mathf.Min(vol, ActualMusicVols[ctr]);
		}
	}
	
	public void SFX_Volume(float vol)
	{
		for(int ctr = 0; ctr < sfxSourceStore.Length; ctr++)
		{
			// Effects volume is set directly with no cap, unlike music.
			sfxSourceStore[ctr].volume = vol;
		}
	}
	
	public void ShowMessage(string msg)
	{
		// The message is passed through a static field on MessageBoard before DisplayMessage is
		// called.
		GameObject messageBoard = GameObject.FindGameObjectWithTag("MessageBoard");
		MessageBoard.message = msg;
		messageBoard.GetComponent<MessageBoard>().DisplayMessage();
		MessageBoard.showMessage = true;
	}
}

using UnityEngine;

public class Timer : MonoBehaviour {
	public delegate void FinalEnemyWave();
	public static event FinalEnemyWave finalEnemyWave_Approaching;

	public float Minutes;
	public float DecisionTime; // THe time which is considered as the limit (-10) to finish the game
	public GameObject TimerBar;
	public GameObject chilliBar;
	public GameObject diableSpawnPoints;
	public float Seconds = 9;
	//Time related variable
	public GameObject[] powerUpSlot;
	//chilliPowerUps
	float Inittime;
	public bool StopAnimatingTimerBar;	
	// Use this for initialization
	void Start () {
		// 0 means left unset in the inspector, so it falls back to 100.
		if (DecisionTime == 0) {
			DecisionTime = 100;
		}
		GameManager.GetInstance().powerUpSlot = powerUpSlot;
		//Reference for accessing the hot sauece in the gamemanager every time
		//Reference For Spiciness
		GameManager.GetInstance().chilliBar = chilliBar;
		//optimization purposes
		Inittime = (Minutes * 60) + Seconds;
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame && !GameManager.GetInstance().isGameWin) {
			// A win needs both a full wave bar and no enemies left. isGameWin then stops further
			// checks.
			if (TimerBar.transform.localScale.x >= 1) { // only If only if the level managment determines questions are over
				//Win Condition Event
				if(LevelManagement.GetInstance().Enemies_inField < 1) {
					GameWin ();
				}
			}
			/***This is for timer************/
			if (Seconds <= 0) {
				// At zero, a minute rolls over into 59 s, so 1:00 becomes 0:59. At 0:00 the timer
				// stays at zero.
				Seconds = 59;
				if (Minutes >= 1) {
					Minutes--;
				}
				else {
					Minutes = 0;
					Seconds = 0;
				}
			} else {
				Seconds -= Time.deltaTime; //else decrement the seconds
			} 
			/***This is for animating timerBar********/
			if (!StopAnimatingTimerBar) {
				AnimateTimerBar ();
			}
		}
	}
	
	//All Win-Lose condition functions
	private void GameWin() {
		GameManager.GetInstance().isGameWin = true;
		print ("isGamewin");
		GameManager.GetInstance().setGameState(GAMESTATES.GameOver); //explicitly setting it
	}
	
	void AnimateTimerBar() {
		Vector3 localscale = TimerBar.transform.localScale;		
		//while you change the localscale always the value should range from 0 to 1 always
		localscale.x = LevelManagement.GetInstance().enemyWavePercent * 0.01f;

		if (localscale.x >= 1) {
			// The event fires once, because StopAnimatingTimerBar ends further calls after the bar
			// is clamped to 1.
			if (finalEnemyWave_Approaching != null) {
				finalEnemyWave_Approaching ();
			}
			//setting the size both ways!!!
			localscale.x = 1;
			StopAnimatingTimerBar = true;
		}
		TimerBar.transform.localScale = localscale;
	}
	
	//To show objective to the player
	void ShowObjective() {
		float time = (Minutes * 60) + Seconds;
		if (time <= (Inittime - 5)) {
		} 
	}
	
	void HideSpawnPoint() {
		float time = (Minutes * 60) + Seconds;
		if (time <= 235) {
			GetAllSpwanPoints();
		}
	}
	void GetAllSpwanPoints() {
		if (diableSpawnPoints != null) {
			int childTotal = diableSpawnPoints.transform.childCount;
			for (int i = 0; i < childTotal; i++) {
			}
		}
	}
}

/*
 * Steps through a sequence of splash screens, then sets GameManager's game and menu state and
 * loads the next scene. A screen advances on one of two triggers: a repeating timer that fires
 * every `second` seconds, or, when Alphafader is set, a fade of each screen's SpriteRenderer
 * driven from Update. NextLevel does nothing until CachingLoadExample.isLoaded is true. A
 * SkipButton.skipLevel event jumps straight to skipToLevel. While the last screen shows, the skip
 * button is hidden and a progress bar fills.
 */
using UnityEngine;

public class WaitForSecondLogo : MonoBehaviour {

	public GAMESTATES set_gameStateTo;
    public MENUSTATES set_MenuStateTo;
    public string LevelName;
    public string skipToLevel;
    /// <summary>
    /// In timer mode this is the number of seconds between screens; in fade mode it is the alpha
    /// lost per second.
    /// </summary>
    public float second = 2f;
    public float changeTime;
	public GameObject[] splashScreens;
	private int count;


	public bool Alphafader;
	private float alpha;

	public GameObject progressBar;
	public GameObject skipButton;

	private float waitTime;

	void Start () {

        // A level name stored in LevelManagement overrides the one set in the Inspector.
        if (LevelManagement.GetInstance().LevelName != null)
        {
            LevelName = LevelManagement.GetInstance().LevelName;
        }

        if (!Alphafader)
        {
            InvokeRepeating("NextLevel", second, second);
        }
        else
        {
            alpha = splashScreens[count].GetComponent<SpriteRenderer>().color.a + changeTime;
        }

	}

	void Update()
	{

		if (Alphafader)
		{
			NextLevel_AlphaBased ();
		}
		AnimateProgressBar ();
	}

	void AnimateProgressBar()
	{
	
		if (count == splashScreens.Length - 1)
		{
			if (skipButton != null)
			{
				skipButton.SetActive(false);
			}
			
			if (!Alphafader)
			{
				// The bar gains 1/second per second. With second = 2 it fills by 0.5 each second
				// and is full after 2 seconds, matching the timer interval.
				waitTime += ( 1/second) * Time.smoothDeltaTime;
			}
			else
			{
				waitTime += ( second/changeTime) * Time.smoothDeltaTime;
			}

			// Only the x scale changes, clamped to 0..1, so the bar never grows past its full
			// width.
			progressBar.transform.localScale = new Vector3 (Mathf.Clamp(waitTime, 0,1), progressBar.transform.localScale.y, progressBar.transform.localScale.z);
		}

	}


	void OnEnable()
	{
		SkipButton.skipLevel += SkipCurrentLevel;
	}

	void OnDisable()
	{
		SkipButton.skipLevel -= SkipCurrentLevel;
	}

	void NextLevel()
	{
		// Until loading finishes, nothing advances; the timer or the fade simply calls this again
		// later.
		if (CachingLoadExample.isLoaded)
		{
	
			if (count < splashScreens.Length - 1)
			{
				count++;
				splashScreens[count].SetActive(true);
				splashScreens[count - 1].SetActive(false);
	
				if (Alphafader)
				{
					alpha = 1f;
				}
			}
			else 
			{

                if (GameManager.GetInstance().getGameState() == GAMESTATES.StoryMode)
                {
                    GameManager.GetInstance().isStoryModeOn = 1;
                    PlayerPrefs.SetInt("StoryMode", 1);
                }
                else if (GameManager.GetInstance().getGameState() == GAMESTATES.Tutorial) {
                    // Leaving the tutorial always goes to the Menu state, ignoring
                    // set_gameStateTo, and returns before the shared code below.
                    GameManager.GetInstance().setGameState(GAMESTATES.Menu);
                    GameManager.GetInstance().menuState = set_MenuStateTo;
                    if (Application.CanStreamedLevelBeLoaded(LevelName))
                    {
                        Application.LoadLevel(LevelName);
                    }
                    return;
                }

				GameManager.GetInstance ().setGameState (set_gameStateTo);
		        GameManager.GetInstance().menuState = set_MenuStateTo;
                if (Application.CanStreamedLevelBeLoaded(LevelName))
                {
                    Application.LoadLevel(LevelName);
                }
			}

		}
	}


	/// <summary>
	/// Runs when SkipButton.skipLevel is raised. Unlike NextLevel, it does not wait for isLoaded
	/// and has no tutorial branch.
	/// </summary>
	void SkipCurrentLevel()
	{ 
        if (GameManager.GetInstance().getGameState() == GAMESTATES.StoryMode)
        {
            GameManager.GetInstance().isStoryModeOn = 1;
            PlayerPrefs.SetInt("StoryMode", 1);
        }

		GameManager.GetInstance ().setGameState (set_gameStateTo);
        GameManager.GetInstance().menuState = set_MenuStateTo;

        if (Application.CanStreamedLevelBeLoaded(skipToLevel))
        {
            Application.LoadLevel(skipToLevel);
        }
	}

	 void NextLevel_AlphaBased()
	{ 
	 		alpha -= second * Time.deltaTime;
					// While alpha is between 0 and -changeTime, the sprite is left as it is, which
					// gives a pause of changeTime/second seconds (for example 0.5/1 = 0.5 s). Past
					// that point the sprite is set fully transparent and the next screen is
					// requested.
					if (alpha <= -changeTime)
						{
								alpha = 0;
			
						 	Color c;
								c = splashScreens[count].GetComponent<SpriteRenderer>().color;
								c.a = alpha;
								splashScreens[count].GetComponent<SpriteRenderer>().color = c;
			
								NextLevel();
						}
				else  if(alpha > 0)
						{
								Color c;
								c = splashScreens[count].GetComponent<SpriteRenderer>().color;
								c.a = alpha;
								splashScreens[count].GetComponent<SpriteRenderer>().color = c;
						}
	}
}

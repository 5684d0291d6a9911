/*
 * Holds progress and per-level battlefield counters in one lazily created shared instance. Init
 * allocates the mode and level arrays once per run, reloads unlock flags from PlayerPrefs and
 * resets the counters. It must run before GetLevelStatus or SetLevelStatus touch the arrays.
 * SetLevelStatus records an unlock, saves it, and raises static events. Listeners read the static
 * currentLevel and currentMode, which are set before those events fire.
 */
using UnityEngine;

public class LevelManagement
{
    public static int currentMode = 0;
    public static int currentLevel;
    public int currentPlayers_inField;
    public int MaxPlayers_inField;
    public int Enemies_inField;
    public float enemiesEntered;
    public float totalEnemies;
    public float enemyWavePercent;
    public bool RestrictPlayers_inField;
    public bool StopPuttingPlayers;
    public bool Bombs_In_Field;      
    public bool isObjectiveOn;
    public int[] Mode;
    public int[] Level;

    public int TOTAL_MODES, TOTAL_LEVELS;
    public string NotificationMessage;
    public string LevelName;

    public delegate void LevelUnlock();
    public static event LevelUnlock levelUnlocked;

    public delegate void ModeUnlock();
    public static event ModeUnlock modeUnlocked;
    
    //Singleton
    static LevelManagement instance;                
    /// <summary>
    /// Static, so only the first Init call allocates the arrays; later calls keep them and just
    /// reload their values.
    /// </summary>
    public static bool ValuesInitialized;

    public static LevelManagement GetInstance()
    {
        if(instance == null)
            instance = new LevelManagement();
        return instance;
    }

    public void Init()
    {
        if(!ValuesInitialized)
        {
            TOTAL_MODES = 3;
            TOTAL_LEVELS = 27;
            Mode = new int[TOTAL_MODES];
            Level = new int[TOTAL_LEVELS];
            ValuesInitialized = true;
        }

        GetLevelStatus();    
        currentPlayers_inField = 0;
        RestrictPlayers_inField = Bombs_In_Field = StopPuttingPlayers = false;
        MaxPlayers_inField = 0;
        Enemies_inField = 0;
        enemiesEntered = 0;
        enemyWavePercent = 0;
        isObjectiveOn = true;

    }


    /// <summary>
    /// With RestrictPlayers_inField on and MaxPlayers_inField 3, the third call sets
    /// StopPuttingPlayers. A fourth call then leaves the count at 3 until DecreasePlayerCount
    /// clears the flag.
    /// </summary>
    public void IncreasePlayerCount()
    {
        if(!StopPuttingPlayers)
        {
            currentPlayers_inField++;         
            if(GetInstance().RestrictPlayers_inField && currentPlayers_inField >= MaxPlayers_inField)
            {
                StopPuttingPlayers = true;
            }
        }
        Debug.Log("Current Players: "+currentPlayers_inField);
    }

    public void DecreasePlayerCount()
    {
        if (GetInstance().RestrictPlayers_inField && StopPuttingPlayers)
            StopPuttingPlayers = false;

        currentPlayers_inField--;
        Debug.Log("Current Players: " + currentPlayers_inField);
    }

    public void GetLevelStatus()
    {
        for(int i = 0; i < TOTAL_MODES; i++)
        {
            Mode[i] = PlayerPrefs.GetInt("Mode"+i, 0);
        }
        // Forced open whatever is stored, so the first mode and the first level are always
        // available.
        Mode[0] = 1;

        for (int i = 0; i < TOTAL_LEVELS; i++)
        {
            Level[i] = PlayerPrefs.GetInt("Level" + i, 0);
        }
        Level[0] = 1;        
    }

    public void SetLevelStatus(int LevelUnlocked)
    {
        currentLevel = LevelUnlocked;
        if(Level[LevelUnlocked] == 0)
        {
            Level[LevelUnlocked] = 1;   
            PlayerPrefs.SetInt("Level" + LevelUnlocked, 1);

            if (levelUnlocked != null)
                levelUnlocked();
        }
       
        // Every ninth level opens a mode, so SetLevelStatus(18) gives m = 2. The mode event fires
        // even if that mode was already open.
        if(LevelUnlocked % 9 == 0)
        {
            int m = LevelUnlocked / 9;
            currentMode = m;
            Mode[m] = 1;
            PlayerPrefs.SetInt("Mode" + m, 1);

            if (modeUnlocked != null)
                modeUnlocked();
        }
    }

  
}

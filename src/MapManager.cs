/*
 * Shows on or off textures for each level and mode on a map. Start paints the current state from
 * the LevelManagement arrays, which assumes Init has already run. While enabled, the component
 * follows the static unlock events, reading the static currentLevel and currentMode that
 * SetLevelStatus sets before raising them.
 */
using UnityEngine;

public class MapManager : MonoBehaviour {

    public GameObject[] levelTextureOn;
    public GameObject[] levelTextureOff;
    public GameObject[] ModeTextureOn;
    public GameObject[] ModeTextureOff;

	void Start () {
        Highlight_UnlockedLevels();
        Highlight_UnlockedModes();
    }


    void OnEnable()
    {
        LevelManagement.levelUnlocked += ActiveLevel;
        LevelManagement.modeUnlocked += ActiveMode;
    }

    /// <summary>
    /// The events are static, so without unsubscribing they would keep calling this component after
    /// it is disabled.
    /// </summary>
    void OnDisable()
    {
        LevelManagement.levelUnlocked -= ActiveLevel;
        LevelManagement.modeUnlocked -= ActiveMode;
    }

    void ActiveLevel()
    {
        levelTextureOn[LevelManagement.currentLevel].SetActive(true);
        levelTextureOff[LevelManagement.currentLevel].SetActive(false);
    }


    void ActiveMode()
    {
        ModeTextureOn[LevelManagement.currentMode].SetActive(true);
        ModeTextureOff[LevelManagement.currentMode].SetActive(false);
    }

    void Highlight_UnlockedLevels()
    {
		for(int i = 0; i < LevelManagement.GetInstance().TOTAL_LEVELS; i++)
        {
            // Locked levels are left as configured in the scene, unlike modes, which are set both
            // ways.
            if(LevelManagement.GetInstance().Level[i] == 1)
            {
                levelTextureOn[i].SetActive(true);           
                levelTextureOff[i].SetActive(false);
            }
        }
    }

    void Highlight_UnlockedModes()
    {
		for(int i = 0; i < LevelManagement.GetInstance().TOTAL_MODES; i++)
        {
            if(LevelManagement.GetInstance().Mode[i] == 1)
            {
                ModeTextureOn[i].SetActive(true);
                ModeTextureOff[i].SetActive(false);
            }
            else
            {
                ModeTextureOn[i].SetActive(false);
                ModeTextureOff[i].SetActive(true);
            }
        }
             
    }
}

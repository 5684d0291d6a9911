/*
 * Lists the game's top-level states and menu screens, which GameManager's state setters and
 * menuState take.
 */
using UnityEngine;


public enum GAMESTATES
{
	Menu,
    StoryMode,
    Tutorial,
    ModeSelect,
    LevelSelect,
	CameraPanMode,
    InGame,
    InSelectionMode,
    GameOver,
    Paused,
    Resume,
    Revive
};

public enum MENUSTATES
{
    MAINMENU,
    SETTINGS,
    SOCIAL,
    STORE,
    LEVEL_SELECTION,
    MODE_SELECTION
};

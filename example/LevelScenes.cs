// The start: the level scenes ("GamePlay", "GamePlay2" to "GamePlay27") and LevelManager's older "level1" to "level3".
using UnityEngine;

public static partial class Scenes
{
	static void GamePlay(int level) { }
	static void OldLevel(int level) { }
}

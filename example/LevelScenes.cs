// The start: the level scenes ("GamePlay", "GamePlay2" to "GamePlay27").
using UnityEngine;

public static partial class Scenes
{
	static void GamePlay(int level)
	{
		LevelExtras(level);
	}
}

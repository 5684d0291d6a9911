// The start: power-ups, hazards, the tutorial, web stats and scene helpers added to the scenes.
using UnityEngine;

public static partial class Scenes
{
	static void MenuExtras() { }
	static void LevelExtras(int level) { }
}

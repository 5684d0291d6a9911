// The start: the splash, menu, story, tutorial and sound scenes, and LevelManager's older "level1" to "level3".
using UnityEngine;

public static partial class Scenes
{
	static void Logo() { }
	static void Menu()
	{
		MenuExtras();
	}
	static void Story() { }
	static void Tutorial() { }
	static void Sound() { }
	static void OldLevel(int level) { }
}

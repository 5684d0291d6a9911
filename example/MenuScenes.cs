// The start: the splash, menu, story, tutorial and sound scenes.
using UnityEngine;

public static partial class Scenes
{
	static void Logo() { }
	static void Menu() { }
	static void Story() { }
	static void Tutorial() { }
	static void Sound() { }
}

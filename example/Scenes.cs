// The start: one builder for each scene name that the scripts load.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		EngineHost.RegisterScene("Logo", Logo);
		EngineHost.RegisterScene("Menu", Menu);
		EngineHost.RegisterScene("Story", Story);
		EngineHost.RegisterScene("Tutorial", Tutorial);
		EngineHost.RegisterScene("Sound", Sound);
		// Level 1's scene is plain GamePlay, so the loop starts at 2.
		EngineHost.RegisterScene("GamePlay", () => GamePlay(1));
		for (int i = 2; i <= 27; i++)
		{
			// A fresh copy per pass gives each lambda its own number; capturing i would give every
			// scene the value i has after the loop.
			int level = i;
			EngineHost.RegisterScene("GamePlay" + i, () => GamePlay(level));
		}
		for (int i = 1; i <= 3; i++)
		{
			int level = i;
			EngineHost.RegisterScene("level" + i, () => OldLevel(level));
		}
	}
}

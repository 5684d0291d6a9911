/*
 * Plays the recorded example session against an empty preferences file, then restarts and checks
 * the saved progress.
 */
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

public class StartTests
{
	static string Session([CallerFilePath] string here = "") { return Path.Combine(Path.GetDirectoryName(here), "..", "example", "session.txt"); }

	[Fact]
	public void TheExampleSessionPlaysLevelOneToItsEndAndASecondRunFindsTheProgress()
	{
		string prefs = Path.GetTempFileName();
		// GetTempFileName creates the file, so deleting it gives an unused path and a first boot
		// with no saved preferences.
		File.Delete(prefs);
		Play.Start();
		Host.Boot(prefs);
		Host.Frame();
		foreach (string line in File.ReadAllLines(Session()))
		{
			// The session's "tap Menu" line must come only after level one is won.
			if (line == "tap Menu") Assert.True(GameManager.GetInstance().getGameState() == GAMESTATES.GameOver && GameManager.GetInstance().isGameWin);
			Assert.True(Host.Run(line), line);
		}
		Assert.Equal("Menu", Application.loadedLevelName);

		// Static state is reset, so these values come only from the prefs file.
		Play.Start();
		Host.Boot(prefs);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("StoryMode", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial", 0));
		Assert.True(PlayerPrefs.GetInt("coins", 0) > 0);
		File.Delete(prefs);
	}
}

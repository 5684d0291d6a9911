// Stand-in for the Kamcord gameplay recording SDK: keeps recording and paused state, the title and the metadata.
using System;
using System.Collections.Generic;

/// <summary>Nothing is recorded; the state is kept and ShowView prints it.</summary>
public static class Kamcord
{
	/// <summary>When a piece of developer metadata applies.</summary>
	public enum MetadataType
	{
		START,
		END
	}

	static bool recording;
	static bool paused;
	static string videoTitle = "";
	static readonly List<string> metadata = new List<string>();

	public static void StartRecording()
	{
		recording = true;
		paused = false;
		metadata.Clear();
		Console.WriteLine("Kamcord: recording started");
	}

	public static void StopRecording()
	{
		recording = false;
		paused = false;
		Console.WriteLine("Kamcord: recording stopped");
	}

	public static void Pause()
	{
		if (recording)
			paused = true;
		Console.WriteLine("Kamcord: pause");
	}

	public static void Resume()
	{
		paused = false;
		Console.WriteLine("Kamcord: resume");
	}

	public static bool IsRecording()
	{
		return recording;
	}

	public static bool IsPaused()
	{
		return paused;
	}

	public static void SetVideoTitle(string title)
	{
		videoTitle = title ?? "";
	}

	/// <summary>The title last set.</summary>
	public static string VideoTitle { get { return videoTitle; } }

	/// <summary>The metadata set since recording last started, each as "TYPE name=value".</summary>
	public static IReadOnlyList<string> Metadata { get { return metadata.AsReadOnly(); } }

	public static void SetDeveloperMetadata(MetadataType type, string name, string value)
	{
		metadata.Add(type + " " + name + "=" + value);
	}

	public static void ShowView()
	{
		Console.WriteLine("Kamcord view: " + (recording ? (paused ? "recording (paused)" : "recording") : "not recording")
			+ ", title \"" + videoTitle + "\"");
		foreach (string m in metadata)
			Console.WriteLine("  " + m);
	}
}

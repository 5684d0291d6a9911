// The start: registers the scene builders, runs the frames and turns typed commands into input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// At 30 frames a second, a wait of 2 seconds runs Math.Round(2 / FrameTime) = 60 frames.
	/// </summary>
	public const float FrameTime = 1f / 30f;
	/// <summary>
	/// This records the last position passed to Touch.
	/// </summary>
	static Vector3 pointer;

	/// <summary>A new start: every scene registered, progress read from prefsFile (none: in memory), the first scene built.</summary>
	public static void Boot(string prefsFile)
	{
		// The steps run in this order: reset, optionally point PlayerPrefs at the file, register
		// the scenes, then load Logo.
		EngineHost.Reset();
		if (prefsFile != null) PlayerPrefs.UseFile(prefsFile);
		Scenes.Register();
		EngineHost.LoadScene("Logo");
	}

	public static void Frame() { EngineHost.Frame(FrameTime); }

	/// <summary>Runs one command line; false when it is not understood.</summary>
	public static bool Run(string line)
	{
		// Runs of spaces collapse, so "tap   Play" splits into "tap" and "Play". Blank lines and #
		// comments count as understood.
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
		case "tap": if (w.Length < 2) return false; Tap(Point(w[1])); return true;
		case "drag": if (w.Length < 3) return false; Drag(Point(w[1]), Point(w[2])); return true;
		// The key name is matched without regard to case, so "space" parses to KeyCode.Space. The
		// press is then followed by one frame.
		case "key": KeyCode k; if (w.Length < 2 || !Enum.TryParse(w[1], true, out k)) return false; Input.PressKey(k); Frame(); return true;
		// The invariant culture makes "0.5" parse the same way under any system locale.
		case "wait": float s; if (w.Length < 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out s)) return false; Wait(s); return true;
		case "screen": Console.Write(Screen()); return true;
		case "offline": Application.internetReachability = NetworkReachability.NotReachable; return true;
		case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; return true;
		}
		return false;
	}

	public static void Wait(float seconds)
	{
		// The loop stops early once the engine reports that a quit was requested.
		for (int i = 0; i < (int)Math.Round(seconds / FrameTime) && !EngineHost.QuitRequested; i++) Frame();
	}

	/// <summary>Screen pixels of "x,y", or of the first active object called name seen through Camera.main.</summary>
	public static Vector3? Point(string target)
	{
		string[] xy = target.Split(',');
		float x, y;
		// Only text of the form "number,number" is taken as pixels. Anything else is looked up as
		// an object name.
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			return new Vector3(x, y, 0f);
		GameObject go = Find(target);
		if (go == null || Camera.main == null) { Console.WriteLine("(no active object called " + target + ")"); return null; }
		Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
		return new Vector3(p.x, p.y, 0f);
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static void Touch(TouchPhase phase, Vector3 at)
	{
		Input.mousePosition = pointer = at;
		// A Canceled phase leaves no touches at all. Tap and Drag use it to clear the touch once
		// they end.
		Input.touches = phase == TouchPhase.Canceled ? new Touch[0] : new[] { new Touch { phase = phase, position = at } };
	}

	static void Tap(Vector3? at)
	{
		if (at == null) return;
		Touch(TouchPhase.Began, at.Value); Input.PressMouse(); Frame();
		// A tap takes two frames: Began with the mouse pressed, then Ended with it released.
		Touch(TouchPhase.Ended, at.Value); Input.ReleaseMouse(); Frame();
		Touch(TouchPhase.Canceled, at.Value);
	}

	static void Drag(Vector3? from, Vector3? to)
	{
		if (from == null || to == null) return;
		Touch(TouchPhase.Began, from.Value); Input.PressMouse(); Frame();
		const int steps = 10;
		// The ten moves sit at fractions 0.1 to 1.0 of the path, so a drag takes 12 frames in all.
		for (int i = 1; i <= steps; i++)
		{
			Touch(TouchPhase.Moved, Vector3.Lerp(from.Value, to.Value, i / (float)steps));
			Frame();
		}
		Touch(TouchPhase.Ended, to.Value); Input.ReleaseMouse(); Frame();
		Touch(TouchPhase.Canceled, to.Value);
	}

	/// <summary>The scene's name, each active object that shows something, and the GUI labels.</summary>
	public static string Screen()
	{
		var w = new StringWriter();
		w.WriteLine("== " + Application.loadedLevelName + " ==");
		foreach (GameObject g in EngineHost.SceneObjects().Where(g => g.activeInHierarchy))
		{
			TextMesh tm = g.GetComponent<TextMesh>();
			GUIText gt = g.GetComponent<GUIText>();
			Renderer r = g.GetComponent<Renderer>();
			// A TextMesh is listed with its text, with line breaks shown as " / ". Otherwise an
			// enabled GUIText is listed with its text, and otherwise an enabled renderer is listed
			// by the object's name alone.
			if (tm != null) w.WriteLine("  " + g.name + ": \"" + tm.text.Replace("\n", " / ") + "\"");
			else if (gt != null && gt.enabled) w.WriteLine("  " + g.name + ": \"" + gt.text.Replace("\n", " / ") + "\"");
			else if (r != null && r.enabled) w.WriteLine("  " + g.name);
		}
		foreach (string label in GUI.labels) w.WriteLine("  [label] " + label);
		return w.ToString();
	}
}

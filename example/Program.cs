// The start: reads commands from standard input or a file and runs the game; progress is kept in progress.prefs.
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Host.Boot("progress.prefs");
		Host.Frame();
		string line;
		while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
		{
			Debug.Flush();
			Console.WriteLine("> " + line);
			if (!Host.Run(line)) Console.WriteLine("(commands: tap NAME|x,y, drag A B, key KEYCODE, wait SECONDS, screen, offline, online)");
		}
		Debug.Flush();
		return 0;
	}
}

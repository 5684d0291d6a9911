// Test helpers: a new start of the example host for each test, and typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static List<(FieldInfo, object)> firstValues;

	/// <summary>The game keeps static state: each test starts from the values it had at the first start.</summary>
	public static void Start()
	{
		EngineHost.Reset();
		if (firstValues == null)
			firstValues = new[] { typeof(GameManager).Assembly, typeof(GoogleIAB).Assembly }
				.SelectMany(a => a.GetTypes())
				.Where(t => !t.IsGenericTypeDefinition && !t.FullName.Contains("<") && t.Namespace != "UnityEngine")
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsInitOnly && !f.IsLiteral)
				.Select(f => (f, f.GetValue(null))).ToList();
		foreach (var (field, value) in firstValues)
			field.SetValue(null, value is Array ? ((Array)value).Clone() : value is ICollection ? Activator.CreateInstance(value.GetType(), value) : value);
		UnityEngine.Random.InitState(1);
		Host.Boot(null);
		Host.Frame();
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Assert.True(Host.Run(c), c);
	}

	public static GameObject Find(string name) { return Host.Find(name); }

	/// <summary>What the game prints while act runs.</summary>
	public static string Output(Action act)
	{
		TextWriter was = Console.Out;
		var w = new StringWriter();
		Console.SetOut(w);
		try { act(); Debug.Flush(); } finally { Console.SetOut(was); }
		return w.ToString();
	}
}

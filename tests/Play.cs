using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example as a new process would: every static of the game, the stand-ins and
// the example as first set, its own PlayerPrefs file, and the phone's lines caught.
public abstract class Play : IDisposable
{
	static readonly Dictionary<FieldInfo, object> initial = typeof(Program).Assembly.GetTypes()
		.Where(type => !type.Name.Contains('<'))
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.ToDictionary(field => field, field => field.GetValue(null));
	readonly string prefs = Path.GetTempFileName();
	protected StringWriter phone;

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Environment.SetEnvironmentVariable("SDK_INT", null);
		Restart();
	}

	public void Dispose() => File.Delete(prefs);

	// Statics as first set and collections empty; PlayerPrefs read again from the file.
	protected void Reset()
	{
		foreach (var (field, value) in initial)
			field.SetValue(null, value == null || value is string || value.GetType().IsValueType ? value : Activator.CreateInstance(value.GetType(), true));
		Console.SetOut(phone = new StringWriter());
	}

	protected void Restart()
	{
		Reset();
		Program.Start();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Play(command);
	}

	protected static void Level(int number)
	{
		Application.LoadLevel(number);
		Program.Frames(2);
	}

	// A full charge straight at the hole, and the time that the ball takes to drop in.
	protected static void Clear() => Do("hold 1120 660 34", "wait 1.5");

	protected static string Scene => Application.loadedLevelName;

	protected static bool Shows(string item) => GUI.drawn.Any(drawn => drawn.StartsWith(item));

	protected static Transform Find(string name) => GameObject.Find(name).transform;

	protected static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, actual + " is not " + expected);

	protected string[] Lines => phone.ToString().Split('\n').Select(line => line.TrimEnd()).ToArray();

	protected int Said(string line) => Lines.Count(said => said == line);
}

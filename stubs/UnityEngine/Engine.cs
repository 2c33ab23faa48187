// Stand-in for the Unity player on a phone: the build list of scenes, the frame loop, the physics
// step that moves the ball, and Application, Time, Screen, Debug and PlayerPrefs.
// What the phone does (music, sounds, URLs, ads, quitting) is printed a line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Not Unity's: the example registers its scenes here and runs the frames.
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static List<string> scenes = new List<string>();
		public static List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		static List<Action> builds = new List<Action>();
		internal static List<IEnumerator> coroutines = new List<IEnumerator>();
		static HashSet<(SphereCollider, SphereCollider)> contacts = new HashSet<(SphereCollider, SphereCollider)>();
		internal static int pending = -1;

		public static void AddScene(string name, Action build)
		{
			scenes.Add(name);
			builds.Add(build);
		}

		public static void Say(string line) => Console.WriteLine(line);

		// Start, a physics step, Update, coroutines, OnGUI; a level load waits for the frame's end.
		public static void Frame()
		{
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			if (Time.timeScale > 0)
				Step();
			Send("Update");
			coroutines.RemoveAll(routine => !routine.MoveNext());
			GUI.Begin();
			Send("OnGUI");
			Input.released = Input.back = false;
			Input.dx = 0;
			if (pending >= 0)
				Load();
		}

		static void Load()
		{
			Application.loadedLevel = pending;
			pending = -1;
			objects.Clear();
			coroutines.Clear();
			contacts.Clear();
			builds[Application.loadedLevel]();
			Send("Awake");
		}

		// Moves each body by its force and drag; a body that comes to touch another sphere sends
		// both OnCollisionEnter.
		static void Step()
		{
			float dt = Time.deltaTime;
			var spheres = Live().Select(o => o.GetComponent<SphereCollider>()).Where(s => s != null).ToList();
			foreach (var body in Live().Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
			{
				body.velocity = (body.velocity + body.force * (dt / body.mass)) * Math.Max(0, 1 - body.drag * dt);
				body.force = Vector3.zero;
				body.transform.position = body.transform.position + body.velocity * dt;
				var own = body.GetComponent<SphereCollider>();
				foreach (var other in spheres.Where(s => own != null && s != own))
				{
					if ((other.transform.position - own.transform.position).magnitude > own.radius + other.radius)
						contacts.Remove((own, other));
					else if (contacts.Add((own, other)))
					{
						Send(own.gameObject, "OnCollisionEnter", new Collision());
						Send(other.gameObject, "OnCollisionEnter", new Collision());
					}
				}
			}
		}

		static List<GameObject> Live() => objects.Where(o => o.activeSelf).ToList();

		static List<MonoBehaviour> Behaviours() => Live().SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

		static void Send(string message)
		{
			foreach (var behaviour in Behaviours())
				Send(behaviour, message);
		}

		static void Send(GameObject target, string message, params object[] args)
		{
			foreach (var behaviour in target.GetComponents<MonoBehaviour>())
				Send(behaviour, message, args);
		}

		// Message methods are private, so they are found by name, as Unity does.
		static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static string loadedLevelName => Engine.scenes[loadedLevel];

		public static void LoadLevel(int index) => Engine.pending = index;
		public static void LoadLevel(string name) => Engine.pending = Engine.scenes.IndexOf(name);

		public static void OpenURL(string url) => Engine.Say("open URL " + url);

		public static void Quit()
		{
			Engine.Say("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime => Engine.frameTime * timeScale;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	// Kept in a plain file of key=value lines, written on each change: its path is the PLAYERPREFS
	// setting, playerprefs.txt in the working folder when unset.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(path)
			? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";
		public static int GetInt(string key) => int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
		public static float GetFloat(string key) => float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0;

		public static void SetInt(string key, int value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => SetString(key, value.ToString(CultureInfo.InvariantCulture));

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			File.WriteAllLines(path, Prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}

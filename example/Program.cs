// The example plays the engine's part: it registers the game's scenes, loads the menu, and plays
// the player's input from standard input, a command a line, printing the screen after each:
//   tap X Y            press and release at (X, Y) in the 1280x800 layout, y from the top
//   hold X Y FRAMES    press, keep it for FRAMES frames in all, release
//   drag X Y DX        press, move DX sideways, release
//   back               the phone's back key
//   wait SECONDS       let the frames run
// It ends at the end of input or when the game quits.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main() => Run(Console.In);

	public static void Run(TextReader input)
	{
		Start();
		Print();
		for (string line; !Engine.quit && (line = input.ReadLine()) != null;)
		{
			Play(line);
			if (!Engine.quit)
				Print();
		}
	}

	// Scene 0 is the menu and scenes 1 to 20 the levels, as cameraScript numbers them.
	public static void Start()
	{
		Engine.AddScene("mainMenu", Menu);
		for (int level = 1; level <= 20; level++)
			Engine.AddScene("level" + level, Level);
		Application.LoadLevel(0);
		// The frame whose end loads it, then the first that draws it.
		Frames(2);
	}

	public static void Play(string command)
	{
		string[] word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float Number(int index) => float.Parse(word[index], CultureInfo.InvariantCulture);
		switch (word.FirstOrDefault())
		{
			case "tap":
			case "hold":
			case "drag":
				Input.x = Number(1);
				Input.y = Number(2);
				Input.held = true;
				Engine.Frame();
				if (word[0] == "hold")
					Frames((int)Number(3) - 1);
				if (word[0] == "drag")
				{
					Input.x += Input.dx = Number(3);
					Engine.Frame();
				}
				Input.held = false;
				Input.released = true;
				break;
			case "back":
				Input.back = true;
				break;
			case "wait":
				Frames((int)Math.Round(Number(1) / Engine.frameTime));
				return;
			default:
				Console.Error.WriteLine("unknown command: " + command);
				return;
		}
		// The frame of the release or key, then one that shows what it did.
		Frames(2);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	static void Print()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (string item in GUI.drawn)
			Console.WriteLine("  " + item);
		GameObject ball = GameObject.Find("ball"), camera = GameObject.FindWithTag("MainCamera");
		if (ball != null)
			Console.WriteLine("  ball at " + ball.transform.position + ", camera at " + camera.transform.position + " turned " + camera.transform.eulerAngles);
	}

	static void Menu()
	{
		var menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<mainMenu>();
		menu.AddComponent<UnityAdManager>();
		Placeholders();
	}

	// One plain layout for all twenty levels: the hole straight ahead of the first aim, within
	// reach of a full charge, and the hazard off to the right.
	static void Level()
	{
		var ball = new GameObject("ball");
		var body = ball.AddComponent<Rigidbody>();
		// A weak tap stops short of the hole; a full charge rolls some 28 units.
		body.mass = 40;
		body.drag = 1;
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<AudioSource>();
		var pointer = new GameObject("pointer");
		pointer.transform.position = new Vector3(0, 0, 1);
		ball.AddComponent<shooterScript>().pointArrow = pointer.transform;

		var camera = new GameObject("camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 5, -12);
		camera.AddComponent<AudioSource>();
		var follow = camera.AddComponent<cameraScript>();
		follow.target = ball.transform;
		follow.camera = camera.transform;
		follow.pointerNew = follow.tempPointer = pointer;

		var mover = new GameObject("mover");
		mover.transform.position = new Vector3(0, 0, 3);
		mover.AddComponent<movingScript>().target = ball.transform;

		var hole = Sphere("hole", new Vector3(0, 0, 20));
		hole.AddComponent<AudioSource>();
		hole.AddComponent<nextLevel>().ball = ball;
		Sphere("hazard", new Vector3(12, 0, 0)).AddComponent<gameover>();
		Placeholders();
	}

	static GameObject Sphere(string name, Vector3 position)
	{
		var sphere = new GameObject(name);
		sphere.transform.position = position;
		sphere.AddComponent<SphereCollider>().radius = 1;
		return sphere;
	}

	// Missing art: each empty Texture, AudioClip, Font, GUIStyle and GUISkin field gets a blank one
	// named after it; a skin holds the styles 0 to 41 that src indexes.
	static void Placeholders()
	{
		foreach (var behaviour in Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (var field in behaviour.GetType().GetFields().Where(f => f.GetValue(behaviour) == null))
			{
				Type type = field.FieldType;
				if (type == typeof(GUISkin))
					field.SetValue(behaviour, new GUISkin { name = field.Name, customStyles = Enumerable.Range(0, 42).Select(i => new GUIStyle { name = "style " + i }).ToArray() });
				else if (type == typeof(GUIStyle) || type == typeof(Texture) || type == typeof(AudioClip) || type == typeof(Font))
				{
					object blank = Activator.CreateInstance(type);
					type.GetField("name").SetValue(blank, field.Name);
					field.SetValue(behaviour, blank);
				}
			}
	}
}

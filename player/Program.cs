// The host's part, in place of the engine's editor scene and the phone: builds the scene and the
// prefabs that the game's scripts load by name, then runs frames of 0.02 s by typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	const float FrameTime = 0.02f;

	/// <summary>The menu script, where the phone's offer wall would send the coins it pays.</summary>
	public static GameMenu Menu;

	public static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) Execute(line);
		if (!Host.QuitRequested) Execute("quit");
		Console.WriteLine("quit");
	}

	/// <summary>Builds the prefabs and the scene, as the engine loads the game's scene.</summary>
	public static void Start()
	{
		BuildPrefabs();
		BuildScene();
	}

	/// <summary>Runs one command line; echoes it first.</summary>
	public static void Execute(string line)
	{
		string command = line.Split('#')[0].Trim();
		if (command.Length == 0) return;
		Console.WriteLine("> " + command);
		try
		{
			Run(command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}
		catch (FormatException)
		{
			Console.WriteLine("? numbers expected");
		}
		catch (IndexOutOfRangeException)
		{
			Console.WriteLine("? missing arguments");
		}
	}

	static void Run(string[] c)
	{
		switch (c[0])
		{
		case "wait":
			for (int i = int.Parse(c[1]); i > 0 && !Host.QuitRequested; i--) Frame(null);
			break;
		case "tap":
			Vector2 p = Point(c[1], c[2]);
			Frame(new Touch(TouchPhase.Began, p));
			Frame(new Touch(TouchPhase.Ended, p));
			break;
		case "swipe":
			Vector2 from = Point(c[1], c[2]), to = Point(c[3], c[4]);
			Frame(new Touch(TouchPhase.Began, from));
			for (int i = 1; i <= 4; i++)
				Frame(new Touch(TouchPhase.Moved, new Vector2(from.x + (to.x - from.x) * i / 4, from.y + (to.y - from.y) * i / 4)));
			Frame(new Touch(TouchPhase.Ended, to));
			break;
		case "key":
			Host.Frame(FrameTime, null, (KeyCode)Enum.Parse(typeof(KeyCode), c[1]));
			break;
		case "show":
			Show();
			break;
		case "quit":
			Application.Quit();
			Frame(null);
			break;
		default:
			Console.WriteLine("? commands: wait N, tap X Y, swipe X1 Y1 X2 Y2, key Escape, show, quit");
			break;
		}
	}

	static void Frame(Touch? touch) { Host.Frame(FrameTime, touch, KeyCode.None); }

	/// <summary>From the screen as show prints it (origin top left) to the engine's (bottom left).</summary>
	static Vector2 Point(string x, string y)
	{
		return new Vector2(float.Parse(x), Screen.height - float.Parse(y));
	}

	static void Show()
	{
		foreach (Host.Drawing d in Host.Drawn)
			if (d.rect.x < Screen.width && d.rect.y < Screen.height && d.rect.x + d.rect.width > 0 && d.rect.y + d.rect.height > 0)
				Console.WriteLine("gui " + d.kind + " " + d.name + " " + d.rect);
		foreach (GameObject g in Host.Scene)
		{
			if (!g.active) continue;
			Vector2? tap = Host.TapPoint(g);
			Console.WriteLine("object " + g.name + " tag " + g.tag + " at " + g.transform.position + (tap.HasValue ? " tap " + tap.Value : ""));
		}
		foreach (string clip in Host.Playing())
			Console.WriteLine("sound " + clip);
	}

	static void BuildScene()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -2);
		camera.AddComponent<Camera>().fieldOfView = 90;
		camera.AddComponent<Camefollow>();

		GameObject game = new GameObject("Game");
		game.AddComponent<AddScene>();
		game.AddComponent<play_audio>();
		Skybox_Change sky = game.AddComponent<Skybox_Change>();
		sky.Skybox_Screen_1 = new GameObject("Skybox_Screen_1");
		sky.Skybox_Screen_2 = new GameObject("Skybox_Screen_2");
		sky.Skybox_Screen_3 = new GameObject("Skybox_Screen_3");
		sky.Skybox_Screen_4 = new GameObject("Skybox_Screen_4");
		// After AddScene, whose Start sets a menu state that GameMenu.Start then replaces.
		Menu = game.AddComponent<GameMenu>();
	}

	/// <summary>Pins, ice and obstacles stand on AddScene's grid around z 0; their colliders stand
	/// 82 down the lane, on the line the ball rolls along (y -4), past z 78 where AddScene starts
	/// judging a throw. A pin's centre is a little above the ball's, so a hit lifts it.</summary>
	static void BuildPrefabs()
	{
		Vector3 lane = new Vector3(0, -4, 82);
		foreach (string name in new[] { "greyball", "yellowball_1", "blueball_1", "purpleball" })
			Body(name, "ball", Vector3.zero, 0.5f).AddComponent<ball>();
		foreach (string name in new[] { "land", "blueland", "yellowland", "purpleland" })
		{
			GameObject mine = Body(name, "land", Vector3.zero, 0.5f);
			mine.AddComponent<Gameland>();
			mine.AddComponent<JudgeGame_win_fail>();
		}
		foreach (string name in new[] { "bottle", "change_bowling" })
			Body(name, "bottle", lane + new Vector3(0, 0.3f, 0), 0.4f).AddComponent<bolletcollider>();
		Solid("ice", "ice", lane, 0.45f).AddComponent<ice_collider>();
		Solid("hinder", "hinder", lane, 0.45f).AddComponent<hinder_collider>();
		Host.Prefab("effect", "baozha");
		foreach (string name in new[] { "Screen1_1", "Screen2_2", "Screen3_3", "Screen4_4", "ice_land_particle" })
			Host.Prefab(name, "Untagged");
	}

	static GameObject Body(string name, string tag, Vector3 center, float radius)
	{
		GameObject g = Solid(name, tag, center, radius);
		g.AddComponent<Rigidbody>();
		return g;
	}

	static GameObject Solid(string name, string tag, Vector3 center, float radius)
	{
		GameObject g = Host.Prefab(name, tag);
		SphereCollider c = g.AddComponent<SphereCollider>();
		c.center = center;
		c.radius = radius;
		return g;
	}
}

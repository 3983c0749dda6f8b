// The game's start: the host that stands where the Unity player and the scene files stand. It builds the
// levels in code (Levels.cs), runs frames of 1/20 s, turns typed commands into input, and prints what the
// screen and the speakers would give.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Game
{
	readonly Dictionary<object, string> shownLabels = new Dictionary<object, string>();

	public Game(string folder)
	{
		foreach (string dir in new[] { "Data", "cameraTemp", "export" }) Directory.CreateDirectory(Path.Combine(folder, dir));
		Engine.Reset(Path.GetFullPath(folder));
		Levels.Register();
		Engine.LoadLevel("intro");
		Frames(1, new KeyCode[0]);
	}

	public bool Quit { get { return Engine.QuitRequested; } }

	// one command in, the printed lines out
	public List<string> Run(string command)
	{
		string[] words = command.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		List<string> said = new List<string>();
		if (words.Length > 0 && words[0] != "quit") said.AddRange(Do(words[0], words.Skip(1).ToArray()));
		return Output(said);
	}

	IEnumerable<string> Do(string verb, string[] args)
	{
		switch (verb)
		{
			case "press":
			case "hold":
				int frames = verb == "press" ? 1 : Count(args.LastOrDefault());
				List<KeyCode> keys = Keys(verb == "press" ? args : args.Take(args.Length - 1), out string unknown);
				if (frames < 0) return new[] { "unknown seconds " + args.LastOrDefault() };
				if (unknown != null) return new[] { "unknown key " + unknown };
				Frames(frames, keys);
				Frames(1, new KeyCode[0]);
				break;
			case "wait":
				frames = Count(args.FirstOrDefault());
				if (frames < 0) return new[] { "unknown seconds " + args.FirstOrDefault() };
				Frames(frames, new KeyCode[0]);
				break;
			case "click":
				Frames(1, new KeyCode[0]);
				string click = string.Join(" ", args);
				GameObject button = GameObject.Find(click);
				string[] target;
				if (button == null || !Levels.Buttons.TryGetValue(click, out target)) return new[] { "no button " + click };
				GameObject.Find(target[0]).SendMessage(target[1]);
				Frames(1, new KeyCode[0]);
				break;
			case "goto":
			case "look":
			case "put":
				GameObject what = verb == "put" ? null : Named("PLAYER"), where = null;
				for (int i = verb == "put" ? 1 : 0; i < args.Length && where == null; i++)
				{
					if (verb == "put") what = Named(string.Join(" ", args.Take(i)));
					where = what != null ? Named(string.Join(" ", args.Skip(i))) : null;
				}
				if (where == null) return new[] { "no " + string.Join(" ", args) };
				what.transform.position = verb == "look" ? LookFrom(where) : where.transform.position;
				Frames(1, new KeyCode[0]);
				break;
			case "where":
				string name = string.Join(" ", args);
				GameObject go = Named(name);
				if (go == null) return new[] { name + " gone" };
				return new[] { name + " at " + go.transform.position + (go.activeInHierarchy ? " active" : " inactive") };
			default:
				return new[] { "unknown command " + verb };
		}
		return new string[0];
	}

	// frames in that many seconds, or -1 for what is not a number of seconds
	static int Count(string seconds)
	{
		if (!float.TryParse(seconds, NumberStyles.Float, CultureInfo.InvariantCulture, out float s) || s < 0) return -1;
		return (int)Math.Ceiling(s / Engine.FrameTime - 1e-4);
	}

	// KeyCode names (LeftShift, Escape, H, Mouse0...), Unity key names ("e", "-", "up"...) or the button Fire1;
	// unknown is the first name that is none of these
	static List<KeyCode> Keys(IEnumerable<string> names, out string unknown)
	{
		List<KeyCode> keys = new List<KeyCode>();
		unknown = null;
		foreach (string n in names)
		{
			if (n == "Fire1") keys.Add(KeyCode.Mouse0);
			else if (Enum.IsDefined(typeof(KeyCode), n)) keys.Add(Enum.Parse<KeyCode>(n));
			else try { keys.Add(Input.KeyOf(n)); } catch (ArgumentException) { unknown = unknown ?? n; }
		}
		return keys;
	}

	static void Frames(int n, List<KeyCode> keys)
	{
		Engine.SetKeys(keys);
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
	}
	static void Frames(int n, KeyCode[] keys) { Frames(n, keys.ToList()); }

	// the object of that name: an active one first
	static GameObject Named(string name)
	{
		GameObject[] all = Engine.Objects.Where(g => g.name == name).ToArray();
		return all.FirstOrDefault(g => g.activeInHierarchy) ?? all.FirstOrDefault();
	}

	// PLAYER's place for NAME to stand 1.5 units straight ahead of the camera, in its view line
	static Vector3 LookFrom(GameObject target)
	{
		Transform player = GameObject.Find("PLAYER").transform, cam = GameObject.Find("pictureTakeCam").transform;
		Collider box = target.GetComponent<Collider>();
		Vector3 aim = target.transform.position + (box != null ? box.center : Vector3.zero);
		Vector3 line = (GameObject.Find("viewDistC").transform.position - cam.position).normalized;
		return aim - line * 1.5f - (cam.position - player.position);
	}

	public List<string> Output(List<string> lines = null)
	{
		List<string> output = lines ?? new List<string>();
		output.AddRange(Engine.TakeLog());
		output.AddRange(Engine.Screen.Select(s => "screen: " + s));
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy) continue;
			foreach (Component c in go.GetComponents(typeof(MonoBehaviour)))
			{
				string text = c is UILabel l ? l.text : c is UnityEngine.UI.Text t ? t.text : null;
				if (text == null || text == (shownLabels.TryGetValue(c, out string shown) ? shown : "")) continue;
				shownLabels[c] = text;
				output.Add("label " + go.name + ": " + text);
			}
		}
		return output.Select(s => s.Replace("\n", "\\n")).ToList();
	}
}

public static class Host
{
	public static void Main(string[] args)
	{
		Game game = new Game(args.Length > 0 ? args[0] : "game");
		foreach (string line in game.Output()) Console.WriteLine(line);
		string command;
		while (!game.Quit && (command = Console.ReadLine()) != null && command.Trim() != "quit")
			foreach (string line in game.Run(command)) Console.WriteLine(line);
	}
}

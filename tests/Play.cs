// Starts the game through the host in a fresh game folder and drives it with the host's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// GameObject.Find and the static members reach one shared scene, so the tests cannot run side by
/// side.
/// </summary>
public class Play
{
	public readonly string Folder;
	public readonly Game Game;

	public Play(string folder = null)
	{
		// A fresh temp folder per play keeps saves and photos apart. Passing a folder reopens an
		// earlier play's save.
		Folder = folder ?? Path.Combine(Path.GetTempPath(), "heads-" + Guid.NewGuid().ToString("N"));
		Game = new Game(Folder);
		Game.Output();	// the start's lines
	}

	// a new game in Cachiche, its first frame run
	public static Play NewGame()
	{
		Play play = new Play();
		play.Run("click newGame", "wait 0.1");
		return play;
	}

	// runs the commands, returns every line they printed
	public List<string> Run(params string[] commands)
	{
		return commands.SelectMany(c => Game.Run(c)).ToList();
	}

	public string Where(string name) { return Game.Run("where " + name)[0]; }

	/// <summary>
	/// A name that finds no object gives a NullReferenceException at GetComponent.
	/// </summary>
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Looked up again on every use, so these always read the scene loaded last.
	/// </summary>
	public static mainScript MS { get { return Get<mainScript>("mainScriptObject"); } }
	public static tutorialScript Tutorial { get { return Get<tutorialScript>("mainScriptObject"); } }

	public string File(string relative) { return Path.Combine(Folder, relative); }
}

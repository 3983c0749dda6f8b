// Save, quit and continue: two runs on the same game folder.
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests
{
	/// <summary>
	/// The fog's x position is compared before quitting and after continuing, so the map uncovered
	/// in the first run must come back.
	/// </summary>
	static RectTransform Fog { get { return (RectTransform)GameObject.Find("mapFog").transform; } }

	[Fact]
	public void ASavedGameComesBack()
	{
		Play first = Play.NewGame();
		// The first run takes two photos, talks to the brujo, goes through several triggers, then
		// opens the pause menu and clicks quit, stopping at its confirmation with nothing saved
		// yet.
		first.Run("wait 1", "look brujoMiguel", "press Fire1", "wait 1", "look palmera", "press Fire1", "wait 1", "goto hitSpot", "press -",
			"look brujoMiguel", "press e", "wait 0.1", "click continue", "look thief", "wait 2.7", "goto historicalReenactment", "goto skelebox",
			"wait 0.5", "goto skeleTaxiAppear", "goto taxiReturn_center", "wait 3.1", "press Escape", "click quit");
		// These values are read before quitYes, so they are what the save has to keep.
		bool[] todo = Play.MS.todoDone;
		int entries = Play.Get<realJournal>("mainScriptObject").numEntries;
		float fog = Fog.localPosition.x;
		// Confirming is the step that saves: its first printed line is quit and the screen reports
		// the save.
		var lines = first.Run("click quitYes");
		Assert.Contains("screen: Game saved.", lines);
		Assert.Equal("quit", lines[0]);
		Assert.Contains("hasSavedGame", File.ReadAllText(first.File("prefs")));

		// Reusing the folder makes the second game start from the prefs and save the first one
		// wrote.
		Play second = new Play(first.Folder);
		Assert.EndsWith(" active", second.Where("oldGame"));
		second.Run("click oldGame", "wait 1.5");
		Assert.False(mainScript.newGame);
		Assert.StartsWith("PLAYER at (0.0, 1.0, 1100.0)", second.Where("PLAYER"));
		// Brightness 4 is where the first run's single minus press left it, and 0.025 is the
		// moon's intensity at that step.
		Assert.Equal(4, Play.MS.brightness);
		Assert.Equal(0.025f, Play.Get<Light>("moon1hardshadow").intensity);
		Assert.Equal(todo, Play.MS.todoDone);
		Assert.Equal(entries, Play.Get<realJournal>("mainScriptObject").numEntries);
		Assert.Contains("\nEl Brujo: Have a kid tell you about the palm with seven heads.\n", Play.Get<realJournal>("mainScriptObject").entry);
		Assert.Equal(fog, Fog.localPosition.x);
		Assert.Equal(2, Play.MS.photoNum);
		// The photo's depth scale works out as 1.5 * 720 / 1280 = 0.84375, checked to four
		// decimals.
		Assert.Equal(1.5f * 720 / 1280, GameObject.Find("photo(Clone)").transform.localScale.z, 4);
		Assert.Equal("thief gone", second.Where("thief"));
		Assert.Equal("withKids gone", second.Where("withKids"));
		Assert.EndsWith(" active", second.Where("skeleTaxi"));
		Assert.Contains("label phrase: People tell evil stories, stories about sacrifices.  I hear it all around here.", second.Run("look brujoMiguel", "press e", "wait 0.1"));
		Assert.Contains("label phrase: Instead of photos of my head, you should go find the palmera, it has seven.", second.Run("press right"));
	}
}

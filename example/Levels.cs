// The host's levels, built in code as the engine would load them from the scene files: intro, Cachiche and
// endFrame. Inspector values (array sizes, references, clips and their lengths, distances, positions) are set
// as a level designer sets them: plain, few, and only what the scripts need.
using System.Collections.Generic;
using UnityEngine;
using static Build;

public static partial class Levels
{
	// button -> the object whose scripts get its message, and the message
	public static readonly Dictionary<string, string[]> Buttons = new Dictionary<string, string[]>();

	static void Button(string name, string target, string message) { Buttons[name] = new[] { target, message }; }

	public static void Register()
	{
		Engine.RegisterLevel("intro", Intro);
		Engine.RegisterLevel("Cachiche", Cachiche);
		Engine.RegisterLevel("endFrame", EndFrame);

		Button("newGame", "menu", "askSure");
		Button("oldGame", "menu", "beginOldGame");
		Button("YesButton", "menu", "beginNewGame");
		Button("NoButton", "menu", "notSure");
		Button("instructionsButton", "menu", "showInstructions");
		Button("creditsButton", "menu", "showCredits");
		Button("quitButton", "menu", "quit");

		string[][] pause = {
			new[] { "continue", "unpause" }, new[] { "arrowLeft", "photoLeft" }, new[] { "arrowRight", "photoRight" },
			new[] { "expPhoto", "pictureExport" }, new[] { "deleteThis", "deleteThisPhoto" }, new[] { "deleteAll", "showDeleteWarning" },
			new[] { "deleteYes", "deleteAllPhotos" }, new[] { "deleteNo", "cancelDelete" }, new[] { "helpButton", "showHelp" },
			new[] { "helpClose", "closeHelp" }, new[] { "quit", "quitWarning" }, new[] { "quitYes", "quit" }, new[] { "quitNo", "cancelWarning" },
			new[] { "returnToBeginning", "showTeleWarning" }, new[] { "returnToJulia", "returnToJulia" }, new[] { "teleNo", "cancelTele" },
		};
		foreach (string[] b in pause) Button(b[0], "mainScriptObject", b[1]);
		foreach (string who in Chats) Button("ok" + who, "mainScriptObject", "ok" + who);

		string[][] taxi = {
			new[] { "leaveTaxi", "taxiExit" }, new[] { "goJuliaTaxi", "taxiToCenter" }, new[] { "goDTTaxi", "taxiToOtherSide" },
			new[] { "goOtherSideTaxi", "taxiToOtherSideAFTER" }, new[] { "goDevilTaxi", "taxiToDevil" }, new[] { "goLagunaTaxi", "taxiToLaguna" },
			new[] { "goRetreatTaxi", "taxiToRetreat" },
		};
		foreach (string[] b in taxi) Button(b[0], "taxi 1.0", b[1]);
	}

	// the chat popups, in the order of the townspeople's whoAmI
	static readonly string[] Chats = { "DonMiguel", "Storyteller", "Aldo", "Euro", "Sofia", "Soccer", "Daughter", "BarGirl", "BarGuy" };

	static void Intro()
	{
		GameObject menu = Obj("menu").Add<introScript>().Add<PlayerPrefsX>();
		foreach (string name in new[] { "newGame", "oldGame", "YesButton", "NoButton", "instructionsButton", "creditsButton", "quitButton", "YouSure?", "loading", "Texture01noInst", "Texture02inst" })
			Obj(name, 0, 0, 0, menu);
		GameObject creditsPanel = Obj("credits");
		Obj("creditsLabel", 0, -300, 0, creditsPanel).Add<UILabel>()
			.Add<credits>(c => { c.whichCredits = 1; c.speed = 40; c.highest = 500; c.lowest = -300; });
	}

	static void EndFrame()
	{
		GameObject canvas = Obj("endCanvas");
		Obj("endCredits", 0, -200, 0, canvas).Add<UnityEngine.UI.Text>()
			.Add<credits>(c => { c.whichCredits = 2; c.speed = 40; });
	}
}

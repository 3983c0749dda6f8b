// The pause menu's panels, the map, the journal and the hints.
using Xunit;

public class InterfaceTests
{
	/// <summary>
	/// Opens each pause-menu panel with its button (help, quit warning, teleport warning) and
	/// closes it with its close or No button. It ends with the one path that does act:
	/// returnToBeginning, then returnToJulia.
	/// </summary>
	[Fact]
	public void PauseMenuPanelsOpenAndClose()
	{
		Play play = Play.NewGame();
		play.Run("press Escape", "click helpButton");
		Assert.EndsWith(" active", play.Where("help"));
		play.Run("click helpClose", "click quit");
		Assert.EndsWith("inactive", play.Where("help"));
		Assert.EndsWith(" active", play.Where("exitWarning"));
		play.Run("click quitNo", "click returnToBeginning");
		Assert.EndsWith("inactive", play.Where("exitWarning"));
		Assert.EndsWith(" active", play.Where("teleWarning"));
		play.Run("click teleNo");
		Assert.EndsWith("inactive", play.Where("teleWarning"));
		// From the other side, returnToBeginning then returnToJulia puts the player at (105, 1,
		// 300), with Play.MS.state back at 0.
		play.Run("goto taxiReturn_otherSide", "click returnToBeginning", "click returnToJulia");
		Assert.StartsWith("PLAYER at (105.0, 1.0, 300.0)", play.Where("PLAYER"));
		Assert.Equal(0, Play.MS.state);

		// Talking to the brujo after the teleport opens his chat panel, and its OK button closes
		// it.
		play.Run("look brujoMiguel", "press e", "wait 0.1");
		Assert.EndsWith(" active", play.Where("chatDonMiguel"));
		play.Run("click okDonMiguel");
		Assert.EndsWith("inactive", play.Where("chatDonMiguel"));
	}

	[Fact]
	public void TheMapShowsWhatIsUncoveredAndFollowsThePlayer()
	{
		Play play = Play.NewGame();
		// \\n is a backslash and an n, not a line break, so the expected screen line ends with
		// those two characters. Three seconds in, 13% of the town map is uncovered.
		Assert.Contains("screen: 13% of Cachiche map and 0% of maps of outside of town uncovered\\n", play.Run("wait 3", "press Tab"));
		string dot = play.Where("mapDot");
		play.Run("press Fire1", "goto taxiReturn_center", "wait 3");
		// Riding the taxi to the center raises the town map to 24%, and the map dot is no longer
		// where it was.
		Assert.Contains("screen: 24% of Cachiche map and 0% of maps of outside of town uncovered\\n", play.Run("press Tab"));
		Assert.NotEqual(dot, play.Where("mapDot"));
		// taxiDecal0 is still inactive here and turns active after a visit to taxiExit_skeledog
		// and a new look at the map.
		Assert.EndsWith("inactive", play.Where("taxiDecal0"));
		play.Run("press Fire1", "goto taxiExit_skeledog", "wait 3", "press Tab", "wait 0.1");
		Assert.EndsWith(" active", play.Where("taxiDecal0"));
		// Fire1 closes the map, with Play.MS.state back at 0.
		play.Run("press Fire1");
		Assert.Equal(0, Play.MS.state);
	}

	[Fact]
	public void TheJournalShowsEntriesAndCrossesOffToDos()
	{
		Play play = Play.NewGame();
		// Photographs the brujo, talks to him and continues, then waits 3 s before j opens the
		// journal.
		play.Run("wait 1", "look brujoMiguel", "press Fire1", "press e", "wait 0.1", "click continue", "wait 3");
		var lines = play.Run("press j", "wait 0.1");
		Assert.Contains(lines, l => l.StartsWith("label journalTextNew: Journal...\\n\\nI just got to Cachiche") && l.Contains("Talked to Don Miguel outside of his restaurant."));
		// A crossed-off to-do starts with "X ", an open one with three spaces, as the two checks
		// show.
		Assert.Contains(lines, l => l.StartsWith("label todoText: This is what I need to do now:\\n\\nX Find Don Miguel Angel") && l.Contains("   Find something from home."));
		// Canvas is active while the journal is open; a second j turns it off.
		Assert.EndsWith(" active", play.Where("Canvas"));
		play.Run("press j");
		Assert.EndsWith("inactive", play.Where("Canvas"));
	}

	[Fact]
	public void HintsShowForAFewSecondsAndHide()
	{
		Play play = Play.NewGame();
		string controls = "screen: " + Play.Tutorial.tutText[70];
		// H shows the controls hint, tutText[70], and six seconds later it is gone.
		Assert.Contains(controls, play.Run("press H"));
		Assert.DoesNotContain(controls, play.Run("wait 6"));
	}

	[Fact]
	public void AStepAskedForOnceIsSeenWhileTheReminderIsDue()
	{
		Play play = Play.NewGame();
		// 62 s lands just past the minute at which the photo reminder comes up (see
		// AMinuteInCachicheShowsThePhotoReminder); the brightness step asked for with = must still
		// show within the next second.
		play.Run("wait 62", "press =");
		Assert.Contains("screen: Brightness: 6", play.Run("wait 1"));
	}
}

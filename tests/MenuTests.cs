// The menu (level intro): new game, continue's button, instructions, credits, quit.
using System.IO;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Starts a new game and quits through the pause menu with quitYes, then starts a second Play
	/// over the same folder, so the second one has the first one's save.
	/// </summary>
	static Play Saved()
	{
		Play first = Play.NewGame();
		first.Run("press Escape", "click quit", "click quitYes");
		return new Play(first.Folder);
	}

	[Fact]
	public void NewGameWithoutSaveLoadsCachicheAndDeletesOldPhotos()
	{
		Play play = new Play();
		// A one-byte file is enough, since the test only checks that starting a new game deletes
		// it.
		File.WriteAllBytes(play.File("cameraTemp/photo1.jpg"), new byte[] { 1 });
		// After 0.1 s the output names the Cachiche level, and mainScript.newGame is set.
		Assert.Contains("level Cachiche", play.Run("click newGame", "wait 0.1"));
		Assert.True(mainScript.newGame);
		Assert.False(File.Exists(play.File("cameraTemp/photo1.jpg")));
	}

	[Fact]
	public void NewGameWithSaveAsksFirst()
	{
		Play play = Saved();
		// With a save, newGame alone loads nothing and shows YouSure? with Yes and No; No hides
		// both buttons, and asking again then pressing Yes loads Cachiche.
		Assert.DoesNotContain("level Cachiche", play.Run("click newGame"));
		Assert.EndsWith(" active", play.Where("YesButton"));
		Assert.EndsWith(" active", play.Where("YouSure?"));
		play.Run("click NoButton");
		Assert.EndsWith("inactive", play.Where("NoButton"));
		Assert.EndsWith("inactive", play.Where("YesButton"));
		Assert.Contains("level Cachiche", play.Run("click newGame", "click YesButton"));
	}

	[Fact]
	public void ContinueIsShownOnlyWithASave()
	{
		// Without a save the continue button, oldGame, stays hidden.
		Assert.EndsWith("inactive", new Play().Where("oldGame"));
		Assert.EndsWith(" active", Saved().Where("oldGame"));
	}

	[Fact]
	public void InstructionsSwapTheBackground()
	{
		Play play = new Play();
		// Each click swaps which background texture is shown, so a second click brings back the
		// first.
		play.Run("click instructionsButton");
		Assert.EndsWith("inactive", play.Where("Texture01noInst"));
		Assert.EndsWith(" active", play.Where("Texture02inst"));
		play.Run("click instructionsButton");
		Assert.EndsWith(" active", play.Where("Texture01noInst"));
		Assert.EndsWith("inactive", play.Where("Texture02inst"));
	}

	[Fact]
	public void CreditsScrollUpAndHide()
	{
		Play play = new Play();
		Assert.Contains(play.Run("click creditsButton"), l => l.StartsWith("label creditsLabel: 1000 Heads Among the Trees"));
		string before = play.Where("creditsLabel");
		play.Run("wait 1");
		// Where includes the position, so a different string one second later means the label has
		// moved.
		Assert.NotEqual(before, play.Where("creditsLabel"));
		play.Run("press Fire1");
		Assert.EndsWith("inactive", play.Where("credits"));
		// Left alone, the credits hide by themselves within 25 s.
		play.Run("click creditsButton", "wait 25");
		Assert.EndsWith("inactive", play.Where("credits"));
	}

	[Fact]
	public void QuitByButtonOrEscape()
	{
		Play play = new Play();
		// The quit button gives exactly one output line, quit, and marks the game as quit; Escape
		// at the menu quits as well.
		Assert.Equal(new[] { "quit" }, play.Run("click quitButton"));
		Assert.True(play.Game.Quit);
		Assert.Contains("quit", new Play().Run("press Escape"));
	}

	[Fact]
	public void AMinuteInCachicheShowsThePhotoReminder()
	{
		Play play = new Play();
		play.Run("click newGame");
		// Sixty-one seconds after newGame, the photo reminder tutText[6] appears.
		Assert.Contains("screen: " + Play.Tutorial.tutText[6], play.Run("wait 61"));
	}
}

// Showing photos to the townspeople, and the other things to use with E.
using System.Linq;
using Xunit;

public class PeopleTests
{
	[Fact]
	public void TheBrujoTalksAboutEachPhotoAndTheImportantOnesEnterTheJournal()
	{
		Play play = Play.NewGame();
		// Three photos in order, the brujo, palmera and tree01, one second apart.
		play.Run("look brujoMiguel", "press Fire1", "wait 1", "look palmera", "press Fire1", "wait 1", "look tree01", "press Fire1", "wait 1");
		var chat = play.Run("look brujoMiguel", "press e", "wait 0.1");
		// Talking pauses the game: whichPause is 1 and Time.timeScale drops to 0.
		Assert.Equal(1, Play.MS.whichPause);
		Assert.Equal(0, UnityEngine.Time.timeScale);
		Assert.Contains("label introDonMiguel: You find a place to chat with the brujo, Don Miguel.", chat);
		// The chat opens on the first phrase with its recorded interview, and each right press
		// moves to the next phrase.
		Assert.Contains("label phrase: Before it was a forest, very dense, but with a large concentration of energy.", chat);
		Assert.Contains("sound interviews interview4", chat);

		Assert.Contains("label phrase: Instead of photos of my head, you should go find the palmera, it has seven.", play.Run("press right"));
		Assert.Contains("label phrase: Have a kid tell you about the palm with seven heads.", play.Run("press right"));
		// The important phrase enters the journal with a line break on each side.
		Assert.Contains(Play.Get<realJournal>("mainScriptObject").entry, e => e == "\nEl Brujo: Have a kid tell you about the palm with seven heads.\n");
		play.Run("click continue");
		// continue closes the chat with Play.MS.state back at 0.
		Assert.Equal(0, Play.MS.state);
	}

	[Fact]
	public void APersonOutOfPhrasesHandsThePhotoToTheNarrator()
	{
		Play play = Play.NewGame();
		play.Run("look tree01");
		// Four photos of the same tree, one second apart.
		for (int i = 0; i < 4; i++) play.Run("press Fire1", "wait 1");
		// Three right presses step through the daughterWitch's phrases to the one about daytime
		// photos.
		var lines = play.Run("look daughterWitch", "press e", "wait 0.1", "press right", "press right", "press right");
		Assert.Contains("label phrase: You'd get more interesting pictures if you took them during the day.", lines);

		narrativeHolder narrator = Play.Get<narrativeHolder>("mainScriptObject");
		// The lambda ignores i, so this makes 500 separate calls to getVerbing; the last verbing
		// must come up in more than 5 of them.
		Assert.True(Enumerable.Range(0, 500).Count(i => narrator.getVerbing() == narrator.verbings.Last()) > 5);
	}

	[Fact]
	public void TheStorytellerWantsTenPhotos()
	{
		Play play = Play.NewGame();
		// Takes one photo before talking to the storyteller, whose maxPics is 10.
		play.Run("press Fire1", "look storyTeller", "press e", "wait 0.1");
		Assert.Equal(10, Play.MS.maxPics);
		// Eleven clicks, one more than maxPics, with all their output lines gathered; tutText[9]
		// must be among them, and the chat ends closed, at state 0.
		var lines = Enumerable.Range(0, 11).SelectMany(i => play.Run("click arrowRight")).ToList();
		Assert.Contains("screen: " + Play.Tutorial.tutText[9], lines);
		Assert.Equal(0, Play.MS.state);
		// Pressing e at the storyteller now gives tutText[55].
		Assert.Contains("screen: " + Play.Tutorial.tutText[55], play.Run("press e"));
	}

	[Fact]
	public void SignsPostersAndTheEarthquakeAccountShowTheirMessages()
	{
		Play play = Play.NewGame();
		// Each e on the same sign moves on to its next tag, so the second press shows tag 2 of 16.
		Assert.Contains("screen: Tag 1 of 16.", play.Run("look signRead", "press e"));
		Assert.Contains("screen: Tag 2 of 16.", play.Run("press e"));
		Assert.Contains("screen: Poster 1 of 12.", play.Run("look pamphletDesc", "press e"));
		Assert.Contains("screen: Account of the earthquake, 1 of 11.", play.Run("look palmer", "press e"));
		Assert.Contains("screen: The fishing shed.", play.Run("look spookedGesture", "press e"));
		Assert.Contains("screen: The dock.", play.Run("look dock", "press e"));
	}

	[Fact]
	public void TheEarthquakeWitnessSpeaksOnceAndIsGoneWhenLookedAway()
	{
		Play play = Play.NewGame();
		// The witness shows tutText[50] and sets mainScript.talkedAboutEarthquake; a second e six
		// seconds later brings no repeat.
		Assert.Contains("screen: " + Play.Tutorial.tutText[50], play.Run("look deadMan", "press e"));
		Assert.True(mainScript.talkedAboutEarthquake);
		Assert.DoesNotContain("screen: " + Play.Tutorial.tutText[50], play.Run("wait 6", "press e"));
		// Looking at something else for three seconds removes deadMan.
		play.Run("look tree01", "wait 3");
		Assert.Equal("deadMan gone", play.Where("deadMan"));
	}

	[Fact]
	public void TheBoulderSoundsAndEntersTheJournal()
	{
		Play play = Play.NewGame();
		// The door knocker plays a knock sound, and three seconds later the journal holds the
		// entry about knocking on doors.
		Assert.Contains(play.Run("look doorKnocker", "press e"), l => l.StartsWith("sound doorKnocker knock"));
		play.Run("wait 3");
		Assert.Contains(Play.Get<realJournal>("mainScriptObject").entry, e => e.StartsWith("\nWhy am I knocking on random doors?"));
	}

	[Fact]
	public void TheRestaurantDoorTakesThePlayerInsideAndOut()
	{
		Play play = Play.NewGame();
		// restEnter moves the player to (-10, 1, 985) with restMusic01 playing; restExit puts the
		// player at (-10, 1, 955) and stops the music.
		var lines = play.Run("look restEnter", "press e");
		Assert.Contains("sound restMusic01 restMusic01", lines);
		Assert.StartsWith("PLAYER at (-10.0, 1.0, 985.0)", play.Where("PLAYER"));
		play.Run("look restExit", "press e");
		Assert.StartsWith("PLAYER at (-10.0, 1.0, 955.0)", play.Where("PLAYER"));
		Assert.False(Play.Get<UnityEngine.AudioSource>("restMusic01").isPlaying);
	}
}

// The Devil's House, the devil's taxi, the end sequence and the end credits.
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests
{
	/// <summary>
	/// The first entry removes the nurse and the taxi's get-in point and keeps devilGuest hidden,
	/// and the taxi then leaves on its own. The game does not end on this entry; the next test ends
	/// it by entering again once the taxi is gone.
	/// </summary>
	[Fact]
	public void TheFirstEntrySendsTheDevilsTaxiAwayAndTurnsTheSteps()
	{
		Play play = Play.NewGame();
		play.Run("goto devilsHouse");
		Assert.Equal("nurse gone", play.Where("nurse"));
		Assert.Equal("getInTaxi_devil gone", play.Where("getInTaxi_devil"));
		Assert.EndsWith("inactive", play.Where("devilGuest"));
		// Holding w for one second is enough to hear the first step sound, devilStep0.
		Assert.Contains(play.Run("hold w 1"), l => l.StartsWith("sound devilStep0"));
		// One held second plus these seven makes eight seconds after entering, by which time the
		// taxi has left; the next test waits the same eight in one go.
		play.Run("wait 7");
		Assert.Equal("taxi @ devil gone", play.Where("taxi @ devil"));
		Assert.True(Play.MS.observed[23]);
		Assert.False(Play.MS.gameEnding);
		play.Run("goto taxiExit_devil");
		// " active" keeps its leading space because "inactive" also ends in "active"; only the
		// space tells the two apart, here and in every test below.
		Assert.EndsWith(" active", play.Where("devilGuest"));
	}

	/// <summary>
	/// The second entry, made after the taxi has left, starts the end sequence, which the test then
	/// follows through its sounds, camera moves and fades to the credits and the quit.
	/// </summary>
	[Fact]
	public void EnteringWithTheTaxiGoneEndsTheGame()
	{
		Play play = Play.NewGame();
		// Enter, wait out the taxi and walk to its exit point, so that the next entry finds the
		// taxi gone.
		play.Run("goto devilsHouse", "wait 8", "goto taxiExit_devil");
		var lines = play.Run("goto devilsHouse");
		Assert.True(Play.MS.gameEnding);
		// Read when the ending starts and compared again at the end, so the whole sequence must
		// add no journal entry.
		int entries = Play.Get<realJournal>("mainScriptObject").numEntries;
		Assert.Contains("sound endScriptHolder sad", lines);
		Assert.Contains("screen: [fadeOut]", lines);
		Assert.Contains("sound endScriptHolder fam", play.Run("wait 12"));
		Assert.StartsWith("playerCam at (300.0, 2.0, -335.0)", play.Where("playerCam"));
		// The end sequence can still be paused: the first Escape pauses it, and the second resumes
		// it before the wait.
		Assert.Contains("screen: PAUSED", play.Run("press Escape"));
		play.Run("press Escape", "wait 10");
		// Ten seconds after resuming, the house model has sunk below y 36.
		Assert.True(GameObject.Find("devilsHouseModel").transform.position.y < 36);
		Assert.Contains("sound endScriptHolder sunrise", play.Run("wait 20"));
		Assert.True(GameObject.Find("brujoDiskHolder").transform.position.y > 20);
		// Polls in 0.1 s steps, at most 600 of them (60 s), until endState reaches 11, so the test
		// does not rest on exactly when that happens.
		for (int i = 0; i < 600 && Play.MS.endState < 11; i++) play.Run("wait 0.1");
		play.Run("wait 2");
		// Two seconds later the fly camera's background alpha lies between 0.1 and 0.5, partway
		// between clear and opaque.
		Assert.InRange(Play.Get<Camera>("endFlyCam").backgroundColor.a, 0.1f, 0.5f);
		play.Run("wait 30");
		Assert.StartsWith("brujoDiskHolder at (300.0, 70.0", play.Where("brujoDiskHolder"));
		Assert.EndsWith(" active", play.Where("flythroughHolder"));
		Assert.Equal(entries, Play.Get<realJournal>("mainScriptObject").numEntries);

		AudioSource flyCam = Play.Get<AudioSource>("endFlyCam");
		// Putting flythroughHolder at gameEnder loads the endFrame level and brings the fly
		// camera's volume below 1.
		lines = play.Run("put flythroughHolder gameEnder");
		Assert.Contains("level endFrame", lines);
		Assert.True(flyCam.volume < 1);
		lines = play.Run("wait 0.1");
		// A tenth of a second later the credits label shows, starting with the game's title.
		Assert.Contains(lines, l => l.StartsWith("label endCredits: 1000 Heads Among the Trees"));
		// Fire1 right after the credits appear does not quit; after eight more seconds it does.
		Assert.DoesNotContain("quit", play.Run("press Fire1"));
		Assert.Contains("quit", play.Run("wait 8", "press Fire1"));
	}
}

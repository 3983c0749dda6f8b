// Taxis, and the townspeople's routines: waypoints and the palm.
using System.Linq;
using UnityEngine;
using Xunit;

public class TaxiTests
{
	/// <summary>
	/// Keeps the names GameObject.Find can reach, in the given order; inactive objects are not
	/// found, so only the buttons on offer remain.
	/// </summary>
	static string[] Shown(params string[] buttons) { return buttons.Where(b => GameObject.Find(b) != null).ToArray(); }

	[Fact]
	public void ARideEndsAtTheDestinationsExitWithFootstepsAndSoundBack()
	{
		Play play = Play.NewGame();
		var lines = play.Run("goto getInTaxi_center", "wait 0.1");
		Assert.Contains("label phrase: Where to?", lines);
		Assert.Contains("log stop environment sounds", lines);
		// At the start of a game only leaving and downtown are offered.
		Assert.Equal(new[] { "leaveTaxi", "goDTTaxi" }, Shown("leaveTaxi", "goDTTaxi", "goJuliaTaxi", "goOtherSideTaxi", "goDevilTaxi", "goLagunaTaxi", "goRetreatTaxi"));
		play.Run("click goDTTaxi", "wait 4");
		Assert.StartsWith("PLAYER at (10.0, 0.0, 1090.0)", play.Where("PLAYER"));
		Assert.True(Play.MS.canLake && Play.MS.doneTrip);
		// After 4 seconds the player still sits in the taxi at (10, 0, 1090) with canLake and
		// doneTrip set; 1.1 seconds later the exit sound plays, environment sounds restart and the
		// player stands at the exit.
		lines = play.Run("wait 1.1");
		Assert.Contains("sound taxiExitSound taxiExitSound", lines);
		Assert.Contains("log restart environment sounds", lines);
		Assert.StartsWith("PLAYER at (105.0, 1.0, 280.0)", play.Where("PLAYER"));

		play.Run("wait 3", "goto getInTaxi_otherSide", "wait 0.1");
		// From the other side the offer changes to Julia and Laguna.
		Assert.Equal(new[] { "leaveTaxi", "goJuliaTaxi", "goLagunaTaxi" }, Shown("leaveTaxi", "goDTTaxi", "goJuliaTaxi", "goOtherSideTaxi", "goLagunaTaxi"));
		play.Run("click goLagunaTaxi", "wait 5.1");
		Assert.StartsWith("PLAYER at (-700.0, 1.0, -670.0)", play.Where("PLAYER"));
		Assert.True(Play.MS.canMed);
		// The last map summary printed after Tab; the escaped backslash matches a literal \n
		// inside the printed line.
		string map = play.Run("wait 3", "press Tab").Last(l => l.Contains("% of Cachiche map"));
		Assert.EndsWith(" and 33% of maps of outside of town uncovered\\n", map);
		Assert.EndsWith(" active", play.Where("map02"));
		play.Run("press Fire1", "goto getInTaxi_laguna", "click goOtherSideTaxi", "wait 8.1");
		// The same summary after the ride to the other side means that trip uncovered no new share
		// of any map.
		Assert.Contains(map, play.Run("press Tab"));
		play.Run("press Fire1", "goto getInTaxi_laguna", "click goRetreatTaxi", "wait 5.1");
		Assert.StartsWith("PLAYER at (1000.0, 1.0, -480.0)", play.Where("PLAYER"));
		Assert.True(Play.MS.canDevil);
	}

	[Fact]
	public void LeavingTheTaxiFadesAndLeavesAtItsExit()
	{
		Play play = Play.NewGame();
		// Leaving fades out at once; 4.1 seconds later the player stands at this taxi's exit and
		// the taxi's routine is back at state 0.
		Assert.Contains("screen: [fadeOut]", play.Run("goto getInTaxi_southSide", "click leaveTaxi", "wait 1"));
		play.Run("wait 4.1");
		Assert.StartsWith("PLAYER at (50.0, 1.0, 140.0)", play.Where("PLAYER"));
		Assert.Equal(0, Play.Get<myRoutine>("taxi 1.0").state);
		Assert.False(Play.Get<Camera>("charCam").enabled);
		Assert.EndsWith("inactive", play.Where("taxiCam"));
	}

	[Fact]
	public void ATownspersonWalksItsWaypoints()
	{
		Play play = Play.NewGame();
		// The tourist is checked at 9, 18 and 24 seconds: first south of z 1047, then west of x
		// -32, then back east of x -30.
		Transform tourist = GameObject.Find("europeTourist").transform;
		play.Run("wait 9");
		Assert.True(tourist.position.z < 1047);
		play.Run("wait 9");
		Assert.True(tourist.position.x < -32);
		play.Run("wait 6");
		Assert.True(tourist.position.x > -30);
	}

	[Fact]
	public void APhotographedPalmGivesTheBrujosPalmPhrase()
	{
		Play play = Play.NewGame();
		play.Run("look passerby", "press Fire1", "wait 1", "press Fire1", "wait 1", "look brujoMiguel", "press e", "wait 0.1", "press right", "click continue");
		// Two photos of the passerby, then the brujo's talk with one step right and continue, set
		// showingPalms before the soccer boy is photographed.
		Assert.True(Play.MS.showingPalms);
		var lines = play.Run("look soccerBoy", "wait 0.1", "press Fire1");
		Assert.Contains("log photoed", lines);
		Assert.True(Play.Get<Renderer>("soccerBoyHand").enabled);
		// Once the hand is shown, the brujo gives the short-life phrase.
		Assert.Contains("label phrase: That line indicates a short life.", play.Run("wait 1", "look brujoMiguel", "press e"));
	}
}

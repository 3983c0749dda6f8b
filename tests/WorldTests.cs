// The world: flashlight, brightness, crouch and run, dogs and thieves, overheard talk, sounds, triggers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
	static Light LightOf(string name) { return Play.Get<Light>(name); }

	[Fact]
	public void TheFlashlightGoesInTheHandAndTogglesWithF()
	{
		Play play = Play.NewGame();
		// Stepping on hitSpot shows tutorial text 2 and puts the flashlight into the hand's
		// holder.
		Assert.Contains("screen: " + Play.Tutorial.tutText[2], play.Run("goto hitSpot"));
		Assert.Equal("flashlightHold", GameObject.Find("flashlight").transform.parent.gameObject.name);
		Assert.EndsWith(", [F]lashlight", Play.Tutorial.tutText[70]);
		Assert.Equal("Glad I brought a flashlight.", Play.Get<realJournal>("mainScriptObject").observation[13]);
		// A tenth of a second of play lets the bulb light up before the toggle is tested.
		play.Run("wait 0.1");
		Assert.True(LightOf("flashBulb").enabled);
		play.Run("press f");
		Assert.False(LightOf("flashBulb").enabled);
		// With the flashlight off, personalLight must be brighter a second later than it was right
		// after the toggle.
		float eyes = LightOf("personalLight").intensity;
		play.Run("wait 1");
		Assert.True(LightOf("personalLight").intensity > eyes);
		play.Run("press f");
		Assert.True(LightOf("flashBulb").enabled);
	}

	[Fact]
	public void BrightnessStepsBetweenOneAndNine()
	{
		Play play = Play.NewGame();
		// One minus press shows step 4, where the moon shadow light is 0.025, the bulb 0.5 and the
		// ambient red 0.09.
		Assert.Contains("screen: Brightness: 4", play.Run("press -"));
		Assert.Equal(0.025f, LightOf("moon1hardshadow").intensity);
		Assert.Equal(0.5f, LightOf("bulblight").intensity);
		Assert.Equal(0.09f, RenderSettings.ambientLight.r);
		Assert.Contains("screen: Brightness: 6", play.Run("press =", "press ="));
		// The four presses from 6 pass through 7, 8 and 9; at 9 the moon light is 0.05, twice its
		// value at 4.
		Assert.Contains("screen: Brightness: 9", play.Run("press =", "press =", "press =", "press ="));
		Assert.Equal(0.05f, LightOf("moon1hardshadow").intensity);
	}

	[Fact]
	public void CrouchAndRun()
	{
		Play play = Play.NewGame();
		play.Run("press c");
		// Crouching sets the player's height scale to 0.6, and a second press restores 1.277367.
		Assert.Equal(0.6f, Play.MS.PLAYER.localScale.y);
		play.Run("press c");
		Assert.Equal(1.277367f, Play.MS.PLAYER.localScale.y);
		play.Run("hold LeftShift 0.1");
		// After a short run, 300 seconds pass without tutorial text 7; in a fresh game where the
		// player only presses Fire1, the same wait shows it.
		Assert.DoesNotContain("screen: " + Play.Tutorial.tutText[7], play.Run("wait 300"));

		play = Play.NewGame();
		Assert.Contains("screen: " + Play.Tutorial.tutText[7], play.Run("press Fire1", "wait 300"));
	}

	[Fact]
	public void TheDogBitesKnocksTheCameraAwayAndTheCameraComesBack()
	{
		Play play = Play.NewGame();
		List<string> lines = play.Run("look dog01");
		// Polls in 0.05 second steps, at most ten times, for the bite's red screen.
		for (int i = 0; i < 10 && !lines.Contains("screen: [redScreen]"); i++) lines = play.Run("wait 0.05");
		Assert.Contains("screen: [redScreen]", lines);
		Assert.False(Play.Get<takePicture>("pictureTakeCam").hasCam);
		lines = play.Run("wait 0.1");
		Assert.Contains("screen: " + Play.Tutorial.tutText[0], lines);
		Assert.Contains("screen: [noCam]", lines);
		// Without a camera, Fire1 plays the sorrier sound instead of a photo sound, while the
		// dropped camera lies in the world.
		lines = play.Run("press Fire1");
		Assert.Contains(lines, l => l.StartsWith("sound sorrier"));
		Assert.DoesNotContain(lines, l => l.StartsWith("sound photo"));
		Assert.EndsWith(" active", play.Where("droppedCamera(Clone)"));

		// Riding back to the center and walking to the pickup spot shows tutorial text 1, returns
		// the camera and removes the dropped one; ten seconds later the dog is gone too.
		Assert.Contains("screen: " + Play.Tutorial.tutText[1], play.Run("goto taxiReturn_center", "wait 3", "goto cameraPickupSpot"));
		Assert.True(Play.Get<takePicture>("pictureTakeCam").hasCam);
		Assert.Equal("droppedCamera(Clone) gone", play.Where("droppedCamera(Clone)"));
		play.Run("wait 10");
		Assert.Equal("dog01 gone", play.Where("dog01"));
	}

	[Fact]
	public void ADroppedCameraComesBackByItselfAfterAWhile()
	{
		Play play = Play.NewGame();
		play.Run("look dog01", "wait 1");
		Assert.False(Play.Get<takePicture>("pictureTakeCam").hasCam);
		// Left alone, the camera comes back within 11 seconds with the drop sound.
		Assert.Contains("sound cameraDrop cameraDrop", play.Run("wait 11"));
		Assert.True(Play.Get<takePicture>("pictureTakeCam").hasCam);
	}

	[Fact]
	public void TheThiefConcussesDimsTheLightsAndReturnsThePlayer()
	{
		Play play = Play.NewGame();
		List<string> lines = play.Run("goto thief", "wait 0.1");
		Assert.Contains("sound thief blow", lines);
		Assert.Contains("screen: [concuss]", lines);
		// While the player is concussed the moon light dips below 0.03; 2.5 seconds later it is
		// exactly 0.03 and the player is back at (250, 1, 1100).
		Assert.True(LightOf("moon1hardshadow").intensity < 0.03f);
		play.Run("wait 2.5");
		Assert.StartsWith("PLAYER at (250.0, 1.0, 1100.0)", play.Where("PLAYER"));
		Assert.Equal("thief gone", play.Where("thief"));
		Assert.Equal(0.03f, LightOf("moon1hardshadow").intensity);
		Assert.Equal(0.37f, LightOf("personalLight").intensity);
		Assert.EndsWith(" active", play.Where("truckBegin"));
		// The thief's visit leaves event 38 set to 1.
		Assert.Equal(1, Play.Get<eventStates>("mainScriptObject").@event[38]);
	}

	[Fact]
	public void AFenceStopsAChasingDog()
	{
		Play play = Play.NewGame();
		List<string> lines = play.Run("goto dogFence", "wait 2");
		Assert.DoesNotContain("screen: [redScreen]", lines);
		// The dog never bites: it stays at state 4 by the fence, at z 1246.1.
		Assert.Equal(4, Play.Get<chasePlayer>("dog02").state);
		Assert.StartsWith("dog02 at (150.0, 0.0, 1246.1)", play.Where("dog02"));
	}

	[Fact]
	public void AnOverheardConversationShowsLineByLineAndIsMarkedDone()
	{
		Play play = Play.NewGame();
		// The first line shows at once and the next one 4 seconds later; 55 more seconds end the
		// talk and set event 8 to 1.
		Assert.Contains("screen: Money's not important to me.", play.Run("goto conversation01", "wait 0.1"));
		Assert.Contains("screen: It will just be for people to come and have fun.", play.Run("wait 4"));
		play.Run("wait 55");
		Assert.Equal(1, Play.Get<eventStates>("mainScriptObject").@event[8]);
		Assert.Contains("screen: How did you get in here?", play.Run("goto conversation02", "wait 0.1"));
		// Fire1 during the second talk removes it and sets observation 6.
		play.Run("press Fire1");
		Assert.Equal("conversation02 gone", play.Where("conversation02"));
		Assert.True(Play.MS.observed[6]);
	}

	[Fact]
	public void SoundsOfTheWorld()
	{
		Play play = Play.NewGame();
		// The three sound boxes set observations 13 and 5 and both achievements, and holding w for
		// a second plays footsteps.
		List<string> lines = play.Run("goto soundBox - flashlight", "goto soundBox - manners", "goto soundBox - brujo", "hold w 1");
		Assert.Contains("sound soundBox - flashlight soundBox1", lines);
		Assert.True(Play.MS.observed[13] && Play.MS.observed[5] && Play.MS.ACH_MANNERS && Play.MS.ACH_BRUJO);
		Assert.Contains(lines, l => l.StartsWith("sound step0"));
		HashSet<string> seen = new HashSet<string>();
		lines = new List<string>();
		// 400 steps of 0.1 seconds, 40 seconds in all, sample the lamp and the house bulb at each
		// step, so both can be seen on and off.
		for (int i = 0; i < 400; i++)
		{
			lines.AddRange(play.Run("wait 0.1"));
			seen.Add("lamp " + LightOf("lampLight").enabled);
			seen.Add(play.Where("houseBulb").EndsWith(" active") ? "bulb on" : "bulb off");
		}
		Assert.Contains(lines, l => l.StartsWith("sound birds bird"));
		lines.AddRange(play.Run("wait 300"));
		List<string> crows = lines.Where(l => l.StartsWith("sound rooster rooster")).ToList();
		// Over 340 seconds the rooster crows at least six times, with more than one distinct line
		// among the crows.
		Assert.True(crows.Count >= 6);
		Assert.True(crows.Distinct().Count() > 1);
		// Sorted, the set must hold exactly both states of both lights.
		Assert.Equal(new[] { "bulb off", "bulb on", "lamp False", "lamp True" }, seen.OrderBy(x => x));
	}

	[Fact]
	public void WorldTriggersMoveAndShowThings()
	{
		Play play = Play.NewGame();
		play.Run("goto brujoToRestaurant");
		// The brujoToRestaurant trigger moves the brujo to (-14.2, 0, 979.1), and brujoBack then
		// sets his whatDo to 18.
		Assert.StartsWith("brujoMiguel at (-14.2, 0.0, 979.1)", play.Where("brujoMiguel"));
		play.Run("goto brujoBack");
		Assert.Equal(18, Play.Get<interactPerson>("brujoMiguel").whatDo);
		// Three triggers in a row: the flashlight moves to (67.2, 0.2, 1113.6), the skeleton
		// taxi's stop appears and the passerby moves to (570, 0, 1290).
		play.Run("goto flashlightHint", "goto skeleTaxiAppear", "goto moveVisitor");
		Assert.StartsWith("flashlight at (67.2, 0.2, 1113.6)", play.Where("flashlight"));
		Assert.EndsWith(" active", play.Where("getInTaxi_skeledog"));
		Assert.True(Play.MS.skeletaxiArrived && Play.MS.taxiReveal[3]);
		Assert.StartsWith("passerby at (570.0, 0.0, 1290.0)", play.Where("passerby"));
		// The ghost starts inactive; the spookAppear trigger plays its sound and shows the mark.
		Assert.EndsWith("inactive", play.Where("spookGhost"));
		Assert.Contains("sound spookGhost spook", play.Run("goto spookAppear"));
		Assert.EndsWith(" active", play.Where("spookMark"));

		play.Run("goto introAlterer");
		Assert.Equal(20, Play.Get<interactPerson>("storyTeller").whatDo);
		Assert.Equal("FireStump gone", play.Where("FireStump"));
		play.Run("goto historicalReenactment");
		Assert.EndsWith(" active", play.Where("oldHistoryMan"));
		play.Run("goto skelebox", "goto crouchHint");
		// skelebox and crouchHint remove the kids, show the long brick and set observation 8;
		// tutorial text 62 follows a tenth of a second later.
		Assert.Equal("withKids gone", play.Where("withKids"));
		Assert.EndsWith(" active", play.Where("historyHouseBrickLong"));
		Assert.True(Play.MS.observed[8]);
		Assert.Contains("screen: " + Play.Tutorial.tutText[62], play.Run("wait 0.1"));
		// voidBounce bounces the player to (750, 1, 1120) with its sound and sets observation 22.
		Assert.Contains("sound voidBounce bounce", play.Run("goto foundPeople", "goto voidBounce"));
		Assert.True(Play.MS.observed[22]);
		Assert.StartsWith("PLAYER at (750.0, 1.0, 1120.0)", play.Where("PLAYER"));
		Assert.Contains("screen: " + Play.Tutorial.tutText[69], play.Run("goto mapReminder"));
	}

	[Fact]
	public void ARunnerThrownRocksAndTheFlashlightFindingAShadowPerson()
	{
		Play play = Play.NewGame();
		// The runner's waypoints are rewired to advance the brujo's routine when they reach their
		// end, so finishing them raises his state by exactly one.
		moveWaypoints waypoints = Play.Get<moveWaypoints>("runnerWaypoint");
		myRoutine routine = Play.Get<myRoutine>("brujoMiguel");
		int state = routine.state;
		waypoints.changeRoutineStateAtEnd = true;
		waypoints.routine = routine;
		play.Run("goto runnerWaypoint", "wait 2");
		// After two seconds the waypoint object sits at (850, 0, 1180); eight seconds more and the
		// runner is gone.
		Assert.StartsWith("runnerWaypoint at (850.0, 0.0, 1180.0)", play.Where("runnerWaypoint"));
		play.Run("wait 8");
		Assert.Equal("runner gone", play.Where("runner"));
		Assert.Equal(state + 1, routine.state);
		// Looking at the thrower brings a thrown rock that thuds within 4 seconds.
		Assert.Contains("sound thrownRock(Clone) thud", play.Run("look thrower", "wait 4"));
		play.Run("wait 6");
		Assert.False(Play.Get<Renderer>("renderCheck").enabled);
		// Shining the flashlight from hitSpot at the shadow person plays shadowsFound.
		Assert.Contains("sound flashBulb shadowsFound", play.Run("goto hitSpot", "look shadowPerson"));
	}
}

/*
 * Checks the hunt scene, which each test gets freshly built: a test places the Player, the Bullet
 * or an enemy by hand, runs a number of frames, and then reads animations, Fire objects, health,
 * score, drawn GUI and printed lines. Positions change only through Move, and the enemies react on
 * later frames, so each assertion depends on the exact frame counts used. Follow and Visits
 * advance one frame at a time so that positions can be adjusted or read between frames. Static
 * flags such as gui_script.stopescene, gui_script.kill and main_menu.soundbool are set before the
 * first frame to change how the enemies and the alarm behave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : Scene
{
	public HuntTests() : base("hunt")
	{
	}

	int Alarms
	{
		// Each printed "Player: audio plays" line is one start of the Player's audio, so the count
		// is the number of alarms so far.
		get { return Printed("Player: audio plays"); }
	}

	static void Move(string name, float x, float y, float z)
	{
		Named(name).transform.position = new Vector3(x, y, z);
	}

	static string Playing(string name)
	{
		return Named(name).GetComponent<Animation>().playing;
	}

	static void Hit(string name)
	{
		// Touching takes effect at once, so the animation and score can be checked with no frame
		// in between.
		Engine.Touch(Named("Bullet"), Named(name));
	}

	static float ToPlayer(string name)
	{
		return Vector3.Distance(Named(name).transform.position, Named("Player").transform.position);
	}

	/// <summary>Keeps the Player that far from the enemy along x for the frames.</summary>
	static void Follow(string enemy, float distance, int frames)
	{
		for (; frames > 0; frames--)
		{
			Vector3 at = Named(enemy).transform.position;
			// The Player is placed before every frame from the enemy's latest position, so the gap
			// along x stays fixed while the enemy moves.
			Move("Player", at.x + distance, at.y, at.z);
			Frames(1);
		}
	}

	/// <summary>The waypoints that the flier comes within 3 units of (on x and z), in order.</summary>
	static List<int> Visits(string flier, string waypoint, int frames)
	{
		List<int> visits = new List<int>();
		for (; frames > 0; frames--)
		{
			Frames(1);
			Vector3 at = Named(flier).transform.position;
			for (int n = 1; n <= 4; n++)
			{
				Vector3 point = Named(waypoint + n).transform.position;
				// Height is ignored, and a waypoint is recorded only if it differs from the last
				// one recorded; for example, being near 1, 1, 2, 2, 1 on successive frames gives
				// [1, 2, 1].
				if (Math.Abs(at.x - point.x) <= 3 && Math.Abs(at.z - point.z) <= 3 && (visits.Count == 0 || visits[visits.Count - 1] != n))
				{
					visits.Add(n);
				}
			}
		}
		return visits;
	}

	[Fact]
	public void LionClawsWithin30AndHurtsWithin6()
	{
		// At z 20 the lion is expected to claw without doing damage; at z 5, 25 is taken from
		// health, and the alarm starts once and then again 50 frames later.
		Move("Player", 1000, 0, 20);
		Frames(10);
		Assert.Equal("clawsAttackCombo", Playing("Lion"));
		Assert.Equal(100, gui_script.HEALTH);
		Assert.False(Drawn("Lion tex"));
		Move("Player", 1000, 0, 5);
		Frames(60);
		Assert.Equal(75, gui_script.HEALTH);
		Assert.Equal(1, Alarms);
		Assert.True(Drawn("Lion tex"));
		Frames(50);
		Assert.Equal(2, Alarms);
	}

	[Fact]
	public void BulletPassingSendsTheLionAtThePlayerTwoSecondsLater()
	{
		Move("Bullet", 1005, 0, 0);
		Frames(1);
		// The Bullet is near the lion for one frame only and is then moved away; the lion must
		// stay idle for 98 more frames and be running 2 frames after that.
		Move("Bullet", 0, 0, -5000);
		Frames(98);
		Assert.Null(Playing("Lion"));
		Assert.True(ToPlayer("Lion") < 995);
		Frames(2);
		Assert.Equal("run", Playing("Lion"));
	}

	[Fact]
	public void LionRunsAfterTheFirstHitAndDiesOnTheSecond()
	{
		Frames(1);
		Hit("Lion");
		Assert.Equal("getHit", Playing("Lion"));
		Frames(50);
		Assert.Equal("run", Playing("Lion"));
		float before = ToPlayer("Lion");
		Frames(50);
		Assert.True(ToPlayer("Lion") < before - 2);
		Hit("Lion");
		Assert.Equal("death", Playing("Lion"));
		Assert.Equal(1, gui_script.currentscore);
		Vector3 fallen = Named("Lion").transform.position;
		Move("Player", fallen.x + 3, 0, fallen.z);
		// The fallen lion keeps its death animation and does no harm to a Player 3 units away for
		// 199 frames, and is gone on the 200th.
		Frames(199);
		Assert.Equal("death", Playing("Lion"));
		Assert.Equal(100, gui_script.HEALTH);
		Assert.NotNull(Named("Lion"));
		Frames(1);
		Assert.Null(Named("Lion"));
	}

	[Theory]
	[InlineData("Dragon", "point")]
	[InlineData("InerDragon", "inerpoint")]
	[InlineData("FlyDragon", "flypoint")]
	public void DragonPatrolsItsFourWaypoints(string dragon, string waypoint)
	{
		// Over 1000 frames the dragon must reach waypoint 1 first and then at least three
		// different waypoints.
		List<int> visits = Visits(dragon, waypoint, 1000);
		Assert.Equal(1, visits[0]);
		Assert.True(visits.Distinct().Count() >= 3);
	}

	[Fact]
	public void BirdFliesBetweenTheFlypointsPrintingItsTarget()
	{
		List<int> visits = Visits("Bird", "flypoint", 1000);
		Assert.Equal(1, visits[0]);
		Assert.True(visits.Distinct().Count() >= 3);
		// Every frame prints exactly one "position..n" line, so the counts for the four waypoints
		// add up to the 1000 frames.
		Assert.Equal(1000, Enumerable.Range(1, 4).Sum(n => Printed("position.." + n)));
	}

	[Fact]
	public void SimpleDragonStandsStill()
	{
		Frames(100);
		Assert.Equal(new Vector3(5000, 0, 0), Named("SimpleDragon").transform.position);
	}

	[Theory]
	[InlineData("Dragon", 2000)]
	[InlineData("InerDragon", 3000)]
	[InlineData("SimpleDragon", 5000)]
	public void DragonClosesInBreathesFireAndHurts(string dragon, float x)
	{
		Move("Player", x, 0, -35);
		// After 109 frames the dragon must be within 35 units and breathing, with its Fire still
		// inactive; 25 frames later the Fire is on, health is lower and two alarms have sounded.
		Frames(109);
		Assert.Equal("fly_breath", Playing(dragon));
		Assert.False(Named(dragon + "Fire").activeSelf);
		Assert.True(ToPlayer(dragon) < 35);
		Frames(25);
		Assert.True(Named(dragon + "Fire").activeSelf);
		Assert.True(gui_script.HEALTH < 100);
		Assert.Equal(2, Alarms);
		Assert.True(Drawn(dragon + " tex"));
		Frames(170);
		Assert.False(Named(dragon + "Fire").activeSelf);
		Assert.Null(Playing(dragon));
	}

	[Fact]
	public void FlyDragonReplaysFlyWithin30AndBreathesFireWithin25()
	{
		Follow("FlyDragon", 27, 10);
		Assert.Equal("fly", Playing("FlyDragon"));
		Assert.Equal(100, gui_script.HEALTH);
		// At 27 units the dragon only replays fly and does no damage; at 20 units its Fire is on
		// within 150 frames.
		Follow("FlyDragon", 20, 150);
		Assert.True(Named("FlyDragonFire").activeSelf);
		Assert.True(gui_script.HEALTH < 100);
		Assert.True(Drawn("FlyDragon tex"));
	}

	[Theory]
	[InlineData("Dragon")]
	[InlineData("InerDragon")]
	[InlineData("FlyDragon")]
	[InlineData("SimpleDragon")]
	public void BulletPassingStartsOneDodge(string dragon)
	{
		Frames(1);
		Vector3 at = Named(dragon).transform.position;
		Move("Bullet", at.x + 5, at.y, at.z);
		Frames(3);
		// The Bullet stays near the dragon for three frames, yet only one "dead" line may be
		// printed, so a single pass starts a single dodge.
		Move("Bullet", 0, 0, -5000);
		Assert.Equal(1, Printed("dead"));
		Frames(99);
		Assert.Equal("fly", Playing(dragon));
	}

	[Theory]
	[InlineData("Dragon")]
	[InlineData("InerDragon")]
	[InlineData("FlyDragon")]
	[InlineData("SimpleDragon")]
	public void FirstHitSendsTheDragonAtThePlayerAndTheThirdBringsItDown(string dragon)
	{
		Frames(1);
		float start = ToPlayer(dragon);
		Hit(dragon);
		Frames(25);
		Assert.True(ToPlayer(dragon) < start - 10);
		Hit(dragon);
		// The second hit does not score; the third drops the dragon to y 10 with a score of 1,
		// after which it keeps still and harmless for 149 frames and is removed on the 150th.
		Assert.Equal(0, gui_script.currentscore);
		Hit(dragon);
		Assert.Equal("fallToGround", Playing(dragon));
		Assert.Equal(10, Named(dragon).transform.position.y);
		Assert.Equal(1, gui_script.currentscore);
		Vector3 fallen = Named(dragon).transform.position;
		Move("Player", fallen.x + 10, 10, fallen.z);
		Frames(149);
		Assert.Equal(fallen, Named(dragon).transform.position);
		Assert.Equal(100, gui_script.HEALTH);
		Assert.NotNull(Named(dragon));
		Frames(1);
		Assert.Null(Named(dragon));
	}

	[Fact]
	public void StoppedSceneLetsNoEnemyAct()
	{
		// With the scene stopped before any frame, hits leave each enemy's count at 0, nothing is
		// drawn, no alarm sounds and the patrolling dragons stay where they started.
		gui_script.stopescene = true;
		string[] patrols = { "Dragon", "InerDragon", "FlyDragon" };
		Vector3[] at = patrols.Select(name => Named(name).transform.position).ToArray();
		Move("Player", 1000, 0, 3);
		Frames(100);
		Hit("Lion");
		Assert.Equal(0, Named("Lion").GetComponent<Loinscript>().count);
		Move("Player", 5000, 0, 10);
		Frames(200);
		Hit("SimpleDragon");
		Assert.Equal(0, Named("SimpleDragon").GetComponent<simple_dragon_script1>().count);
		Assert.Null(Playing("Lion"));
		Assert.False(Named("SimpleDragonFire").activeSelf);
		Assert.Equal(100, gui_script.HEALTH);
		Assert.Equal(0, Alarms);
		Assert.Empty(Engine.drawn);
		Assert.Equal(at, patrols.Select(name => Named(name).transform.position));
	}

	[Fact]
	public void AlarmStaysSilentWithTheSoundOff()
	{
		// With the sound off the lion still does damage, but no alarm is counted.
		main_menu.soundbool = false;
		Move("Player", 1000, 0, 3);
		Frames(100);
		Assert.Equal(0, Alarms);
		Assert.True(gui_script.HEALTH < 100);
	}

	[Fact]
	public void KillStopsTheAlarmAsItStarts()
	{
		// With kill set, the alarm starts once and is stopped straight away, so the AudioSource
		// ends up not playing.
		gui_script.kill = true;
		Move("Player", 1000, 0, 3);
		Frames(60);
		Assert.Equal(1, Alarms);
		Assert.Equal(1, Printed("Player: audio stops"));
		Assert.False(Named("Player").GetComponent<AudioSource>().isPlaying);
	}
}

/*
 * Checks the scripted helicopter scenes by building each controller, advancing time, and checking
 * which objects are shown or hidden, which flight scripts are enabled, and the shared static
 * flags. Each scene is a fixed timeline that starts on the first step or when an enemy group
 * empties. The assertions bracket each switch, one just before it and one just after. The flight
 * scripts move toward a target at maxMovementSpeed, and the static flags such as
 * HeliAI1.heliArrival and enemiesoff.enemydied let other scripts follow the timeline.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HeliTests : Scene
{
	[Fact]
	public void IntroHandsTheFlightToTheSecondHeliThenShowsTheVehicles ()
	{
		HeliInvoke intro = Wired<HeliInvoke>();
		intro.heliAi = Wired<HeliAI>();
		intro.heliAi1 = Wired<HeliAI1>();
		Engine.Step(0.02f);
		// On the first step only the intro camera and the first flight run. At 9 s the flight and
		// the camera pass to the second heli.
		Assert.True(Hidden(intro.enemiesCamp, intro.enemiesVehcals, intro.playerVehcals, intro.camera2) && Active(intro.camera1));
		Assert.True(intro.heliAi.enabled && !intro.heliAi1.enabled);
		Engine.Run(9);
		Assert.True(!intro.heliAi.enabled && intro.heliAi1.enabled && Hidden(intro.camera1) && Active(intro.camera2));
		Assert.True(Hidden(intro.playerVehcals, intro.enemiesVehcals));
		// By 16 s the vehicles show, and the heli and camp are hidden.
		Engine.Run(7);
		Assert.True(Active(intro.playerVehcals, intro.enemiesVehcals) && Hidden(intro.Heli, intro.enemiesCamp));
	}

	[Fact]
	public void HelisFlyTowardTheirTargetsAndFlagTheirTimeline ()
	{
		HeliAI1 heli = Wired<HeliAI1>();
		HeliAI arrival = Wired<HeliAI>();
		HeliAIReturn back = Wired<HeliAIReturn>();
		heli.target.position = arrival.target.position = back.target.position = new Vector3(10, 5, 0);
		heli.verticalDistance = arrival.verticalDistance = back.verticalDistance = 5;
		heli.maxMovementSpeed = arrival.maxMovementSpeed = back.maxMovementSpeed = 5;
		back.enabled = false;
		// Speed 5 for one 0.02 s step moves each enabled heli 0.1 along x toward (10, 5, 0). The
		// disabled return heli stays at the origin.
		Engine.Step(0.02f);
		Assert.Equal(0.1f, heli.transform.position.x, 5);
		Assert.Equal(0.1f, arrival.transform.position.x, 5);
		Assert.Equal(0, heli.transform.position.y);
		Assert.Equal(Vector3.zero, back.transform.position);
		back.enabled = true;
		Engine.Step(0.02f);
		Assert.Equal(0.1f, back.transform.position.x, 5);
		Assert.True(HeliAI1.heliArrival && !HeliAIReturn.heliDepart);
		// About 10 s in, heliArrival clears and heliDepart is set. heliEnemiesJumpOut follows only
		// after one more second.
		Engine.Run(10);
		Assert.True(!HeliAI1.heliArrival && HeliAIReturn.heliDepart && !HeliAI1.heliEnemiesJumpOut);
		Engine.Run(1);
		Assert.True(HeliAI1.heliEnemiesJumpOut);
	}

	[Fact]
	public void HeliAppearsForTheLastEnemiesOnce ()
	{
		enemiesoff watch = Wired<enemiesoff>();
		watch.heliai = Wired<HeliAI1>();
		watch.heliai.enabled = false;
		GameObject enemy = Enemy(watch.Enemies);
		Engine.Step(0.02f);
		Assert.True(Hidden(watch.heli, watch.helienemies) && Active(watch.mplayers));
		// When the last enemy goes, the heli shows and mplayers hides. At 2 s mplayers returns, at
		// 3.5 s helienemies appear, and at 6 s heliai is enabled and enemydied is set.
		enemy.SetActive(false);
		Engine.Step(0.02f);
		Assert.True(Active(watch.heli) && Hidden(watch.mplayers));
		Engine.Run(2);
		Assert.True(Active(watch.mplayers, watch.heli) && Hidden(watch.helienemies));
		Engine.Run(1.5f);
		Assert.True(Active(watch.helienemies, watch.mplayers) && !watch.heliai.enabled && !enemiesoff.enemydied);
		Engine.Run(2.5f);
		Assert.True(watch.heliai.enabled && enemiesoff.enemydied);
		// enemydied is static. After loading level 0 a newly built watcher reads it as false and
		// shows the heli again.
		Application.LoadLevel(0);
		Engine.Step(0.02f);
		watch = Wired<enemiesoff>();
		Engine.Step(0.02f);
		Assert.True(Active(watch.heli) && !enemiesoff.enemydied);
	}

	[Fact]
	public void LevelTwoHeliComesOnceTheCampIsCleared ()
	{
		HeliControllerLevel2 level = Wired<HeliControllerLevel2>();
		level.heliai = Wired<HeliAI>();
		level.helreturn = Wired<HeliAIReturn>();
		level.helreturn.enabled = false;
		GameObject enemy = Enemy(level.EnemiesCamp);
		Engine.Step(0.02f);
		Assert.True(Hidden(level.heli, level.EnemiesHeli));
		enemy.SetActive(false);
		Engine.Step(0.02f);
		Assert.True(Active(level.heli) && Hidden(level.EnemiesHeli));
		// EnemiesHeli stays hidden at 11.9 s after the camp clears. At 12 s it shows, and the
		// arrival flight hands over to the return flight.
		Engine.Run(11.9f);
		Assert.True(Hidden(level.EnemiesHeli) && level.heliai.enabled);
		Engine.Run(0.1f);
		Assert.True(Active(level.EnemiesHeli) && !level.heliai.enabled && level.helreturn.enabled);
	}

	[Fact]
	public void IntroShotShowsTheHeliForFiveSeconds ()
	{
		helicheck shot = Wired<helicheck>();
		Engine.Step(0.02f);
		Assert.True(Hidden(shot.enemies, shot.fps) && Active(shot.heli));
		// The intro shot hides the enemies and the player view for 5 s. After that it shows them
		// and hides the heli.
		Engine.Run(4.9f);
		Assert.True(Hidden(shot.enemies, shot.fps));
		Engine.Run(0.1f);
		Assert.True(Active(shot.enemies, shot.fps) && Hidden(shot.heli));
	}

	[Fact]
	public void IntroCutsceneSwitchesCamerasAndStartsPlay ()
	{
		helioff cut = Wired<helioff>();
		cut.Cube.transform.position = new Vector3(1, 2, 3);
		Engine.Step(0.02f);
		Assert.True(Hidden(cut.gun, cut.emenemies, cut.camera2) && Active(cut.camera1, cut.heli));
		Assert.Equal(cut.Cube.transform.position, GameObject.Find("explosion1(Clone)").transform.position);
		// After renaming the first explosion, no new one is found on the next step, so the
		// cutscene spawns it only once, at the Cube's position.
		GameObject.Find("explosion1(Clone)").name = "first";
		Engine.Step(0.02f);
		Assert.Null(GameObject.Find("explosion1(Clone)"));
		// Camera 2 takes over at 5 s, camera 1 returns at 10 s, and at 20 s the gun and enemies
		// show and the heli hides.
		Engine.Run(5);
		Assert.True(Active(cut.camera2) && Hidden(cut.camera1));
		Engine.Run(5);
		Assert.True(Active(cut.camera1) && Hidden(cut.camera2, cut.gun));
		Engine.Run(10);
		Assert.True(Active(cut.gun, cut.emenemies) && Hidden(cut.heli));
	}
}

public class LevelProgressionTests : Scene
{
	EnemyCheckKilled level;
	StaticSandbagEnemyAI[] parachutists;

	void Build (bool killedBeforehand)
	{
		level = Wired<EnemyCheckKilled>();
		level.isEnemyKilled = killedBeforehand;
		level.aicoming = Wired<HeliAI>();
		level.aiback = Wired<HeliAIReturn>();
		level.aiback.enabled = false;
		// A sandbag AI is added to each of the three parachutist objects, so the last assertion
		// can see them switched on.
		parachutists = new[] { level.perashootEnemy1, level.perashootEnemy2, level.perashootEnemy3 }.Select(o => o.AddComponent<StaticSandbagEnemyAI>()).ToArray();
		level.ScriptAiPerashootEnemy1 = parachutists[0];
		level.ScriptAiPerashootEnemy2 = parachutists[1];
		level.ScriptAiPerashootEnemy3 = parachutists[2];
	}

	[Fact]
	public void ClearingTheVehiclesRunsTheTimeline ()
	{
		Build(false);
		GameObject tank = Enemy(level.EnemiesVeh);
		Engine.Step(0.02f);
		Assert.True(Hidden(level.JoyStickText, level.JoyStickText1, level.EnemyHeli1, level.EnemyHeliCam1, level.HeliToCamp));
		Assert.True(parachutists.All(ai => !ai.enabled));
		tank.SetActive(false);
		Engine.Step(0.02f);
		Assert.True(Hidden(level.PlayerVehcals, level.HeliVehcal) && Active(level.HeliToCamp) && level.isEnemyKilled);
		// Once the vehicles are cleared, the heli-to-camp shot runs for 4 s. Then the joystick
		// texts and camps show, and the return flight replaces the arrival flight.
		Engine.Run(3.9f);
		Assert.True(Hidden(level.JoyStickText) && level.aicoming.enabled);
		Engine.Run(0.1f);
		Assert.True(Active(level.JoyStickText, level.JoyStickText1, level.PlayerCamp, level.EnemiesCamp) && Hidden(level.heliToCampCam));
		Assert.True(!level.aicoming.enabled && level.aiback.enabled);
		// The enemy heli and its camera show at 15 s, and the camera goes at 15.5 s. At 24 s the
		// parachutist objects hide and their AIs are on.
		Engine.Run(11);
		Assert.True(Active(level.EnemyHeli1, level.EnemyHeliCam1));
		Engine.Run(0.5f);
		Assert.True(Active(level.EnemyHeli1) && Hidden(level.EnemyHeliCam1));
		Engine.Run(8.5f);
		Assert.True(Hidden(level.perashootEnemy1, level.perashootEnemy2, level.perashootEnemy3) && parachutists.All(ai => ai.enabled));
	}

	[Fact]
	public void KilledBeforehandHandsOverOneSecondAfterStart ()
	{
		// With isEnemyKilled already true, the handover comes after 1 s without the vehicles being
		// cleared, and the enemy heli stays hidden.
		Build(true);
		Enemy(level.EnemiesVeh);
		Engine.Step(0.02f);
		Assert.True(Hidden(level.JoyStickText));
		Engine.Run(1);
		Assert.True(Active(level.JoyStickText, level.PlayerCamp) && level.aiback.enabled && Hidden(level.EnemyHeli1));
	}
}

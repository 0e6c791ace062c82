/*
 * Checks the ground enemies by building a few objects by hand, advancing the engine clock with
 * Engine.Step and Engine.Run, and asserting what followed. Covered are the tank's aim, range and
 * fire rate, the approaching tank's stop, the effects a shell sets off by tag, the sandbag
 * soldier's states, and the switches between patrol and attack. The effects are read from several
 * places: spawned objects found by their "(Clone)" names, AudioSource.played, the shared
 * PlayerProperties.playerHealth, and what the soldier prints to the console. Every test sets
 * PlayerPrefs and positions before its first step, because the scripts read them while running.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TankTests : Scene
{
	/// <summary>
	/// An object named FPS Control stands at the origin, and the tank aims its shell toward it, so
	/// in every test below the tank's z is its distance from its mark.
	/// </summary>
	EnemyScript Tank (float distance)
	{
		new GameObject("FPS Control");
		EnemyScript tank = Wired<EnemyScript>();
		tank.navObj = tank.gameObject.AddComponent<NavMeshAgent>();
		tank.bullet = new GameObject("shell").AddComponent<Rigidbody>();
		tank.transform.position = new Vector3(0, 0, distance);
		// The turret point sits 1 unit above the tank, and the shell spawns there, as the first
		// test checks at (0, 1, 19.5).
		tank.enemyTurretPosition.position = new Vector3(0, 1, distance);
		return tank;
	}

	[Fact]
	public void TankStopsInRangeAndFiresEveryTwoSeconds ()
	{
		// At 19.5 the tank is already in range, so its z never changes. No shell exists after 2 s,
		// and one appears on the very next 0.02 s step.
		EnemyScript tank = Tank(19.5f);
		Engine.Run(2);
		Assert.Null(GameObject.Find("shell(Clone)"));
		Assert.Equal(19.5f, tank.transform.position.z);
		Engine.Step(0.02f);
		GameObject shell = GameObject.Find("shell(Clone)");
		Assert.Equal(new Vector3(0, 1, 19.5f), shell.transform.position);
		Assert.True(shell.transform.forward.z < -0.99f);
		Assert.Equal(shell.transform.forward * 25000, shell.GetComponent<Rigidbody>().force);
		Assert.Equal(new[] { tank.bulletSound }, tank.audio.played);
		// The first shell is gone within 0.5 s. At 1.9 s after the shot there is still one sound,
		// and at 2.04 s a second shell exists, which makes the interval about two seconds.
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("shell(Clone)"));
		Engine.Run(1.4f);
		Assert.Single(tank.audio.played);
		Engine.Run(0.14f);
		Assert.NotNull(GameObject.Find("shell(Clone)"));
		// Out of range at 30, the tank closes in by 3.5 units in one second, from 30 to 26.5.
		tank.transform.position = new Vector3(0, 0, 30);
		Engine.Run(1);
		Assert.Equal(26.5f, tank.transform.position.z, 3);
	}

	/// <summary>
	/// The rows set the range: 5.9 and 20 never fire, while 6 and 10 do. A "Sound Status" of
	/// exactly "True" silences the shot, and "False" or an empty value lets it sound.
	/// </summary>
	[Theory]
	[InlineData(5.9f, false, "")]
	[InlineData(6, true, "True")]
	[InlineData(10, true, "False")]
	[InlineData(20, false, "")]
	public void TankFiresFromSixToNineteenWholeUnitsWithSoundUnlessTurnedOn (float distance, bool fires, string status)
	{
		PlayerPrefs.SetString("Sound Status", status);
		EnemyScript tank = Tank(distance);
		// Speed 0 keeps the tank at the given distance, so only the range decides. 2.1 s is just
		// past the first shot, which comes at about 2.02 s.
		tank.navObj.speed = 0;
		Engine.Run(2.1f);
		Assert.Equal(fires, GameObject.Find("shell(Clone)") != null);
		Assert.Equal(fires && status != "True", tank.audio.played.Count > 0);
	}

	[Fact]
	public void ApproachingTankStopsInsideFortyFiveUnits ()
	{
		GameObject player = new GameObject("Player");
		TargetEnemyTank tank = Wired<TargetEnemyTank>();
		tank.transform.position = new Vector3(0, 0, -50);
		// The tank finds the object named Player and moves from -50 to -48 in 0.2 s, which is 10
		// units/s or 0.2 units per step. The final range is 0.22 wide, allowing up to one step of
		// overshoot past 45 units.
		Engine.Run(0.2f);
		Assert.Same(player.transform, tank.target);
		Assert.Equal(-48, tank.transform.position.z, 3);
		Engine.Run(1);
		Assert.InRange(tank.transform.position.z, -45.01f, -44.79f);
	}

	[Fact]
	public void MiniTankShellHurtsOnlyThePlayer ()
	{
		MIniTanksBulletCollision shell = Wired<MIniTanksBulletCollision>();
		// Anything other than the main camera costs no health and raises no blood flag.
		// Assert.False(shell) holds once the shell counts as destroyed.
		Hit(shell, new GameObject("wall"));
		Assert.False(shell);
		Assert.Equal(100, PlayerProperties.playerHealth);
		Assert.False(MIniTanksBulletCollision.isDrawBloodTexture);
		shell = Wired<MIniTanksBulletCollision>();
		// A hit on a MainCamera-tagged object deactivates the shell and takes 2 health, from 100
		// to 98. The blood flag stays raised for less than 0.2 s, and by then the shell is gone as
		// well.
		Hit(shell, new GameObject("camera") { tag = "MainCamera" });
		Assert.False(shell.gameObject.activeSelf);
		Assert.Equal(98, PlayerProperties.playerHealth);
		Assert.True(MIniTanksBulletCollision.isDrawBloodTexture);
		Engine.Run(0.2f);
		Assert.False(shell);
		Assert.False(MIniTanksBulletCollision.isDrawBloodTexture);
	}

	/// <summary>
	/// Each row gives the target tag, the explosion prefab field and its life, and the fire prefab
	/// field and its life. A null means no such effect, and an Untagged target sets off nothing at
	/// all.
	/// </summary>
	[Theory]
	[InlineData("Container", "prefabWallExplosion", 3, null, 0)]
	[InlineData("Drum2", "prefabWallExplosion", 3, "prefabWallFire", 10)]
	[InlineData("TankBody", "prefebTankExplosion", 2, "prefabTankFire", 2.5f)]
	[InlineData("Building", "prefebTankExplosion", 3, "prefabTankFire", 10)]
	[InlineData("SniperEnemy", "prefebTankExplosion", 3, null, 0)]
	[InlineData("Plane", "prefebTankExplosion", 3, null, 0)]
	[InlineData("Untagged", null, 0, null, 0)]
	public void ShellImpactSetsOffEffectsByTag (string tag, string explosion, float explosionLife, string fire, float fireLife)
	{
		// Without exactly "True" here the one-shot explosion sound would not play, and the sound
		// assertion below would fail for every tagged row.
		PlayerPrefs.SetString("SoundOn", "True");
		bullet shell = Wired<bullet>();
		shell.transform.position = new Vector3(4, 0, 0);
		shell.explosionSound.length = 1;
		GameObject target = new GameObject("target") { tag = tag };
		Hit(shell, target);
		Assert.False(shell.az.gameObject.activeSelf);
		// Only Container and SniperEnemy targets are deactivated. Drum2 instead deactivates the
		// shell's own drums2 object.
		Assert.Equal(tag != "Container" && tag != "SniperEnemy", target.activeInHierarchy);
		Assert.Equal(tag != "Drum2", shell.drums2.activeSelf);
		GameObject sound = GameObject.Find("One shot audio");
		Assert.Equal(explosion != null, sound != null && sound.GetComponent<AudioSource>().played[0] == shell.explosionSound);
		if (explosion == null)
			return;
		Assert.Equal(new Vector3(4, 0, 0), GameObject.Find(explosion + "(Clone)").transform.position);
		if (fire != null)
			Assert.Equal(tag == "Building" ? 3.5f : 4, GameObject.Find(fire + "(Clone)").transform.position.x);
		Engine.Run(explosionLife);
		Assert.Null(GameObject.Find(explosion + "(Clone)"));
		if (fire == null)
			return;
		Assert.NotNull(GameObject.Find(fire + "(Clone)"));
		// This runs only the remainder, so the total time matches the fire's life. For TankBody
		// that is 2.5 - 2 = 0.5 s more.
		Engine.Run(fireLife - explosionLife);
		Assert.Null(GameObject.Find(fire + "(Clone)"));
	}
}

public class SoldierTests : Scene
{
	GameObject player;

	/// <summary>
	/// The soldier measures its distance from itself to playerForDist, the Player object at the
	/// origin. So again z is the distance whenever x is 0.
	/// </summary>
	StaticSandbagEnemyAI Soldier (float distance)
	{
		player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CapsuleCollider>();
		StaticSandbagEnemyAI soldier = Wired<StaticSandbagEnemyAI>();
		soldier.gameObject.AddComponent<Rigidbody>();
		soldier.gameObject.AddComponent<Animation>();
		soldier.model = soldier.enemyForDist = soldier.transform;
		soldier.playerForDist = player.transform;
		soldier.transform.position = new Vector3(0, 0, distance);
		return soldier;
	}

	[Fact]
	public void SandbagEnemyWakesRunsAndAttacks ()
	{
		StringWriter output = new StringWriter();
		// The soldier's "Spark" line goes to the console, and redirecting it here lets the test
		// count it.
		System.Console.SetOut(output);
		StaticSandbagEnemyAI soldier = Soldier(40);
		Animation moves = soldier.animation;
		Engine.Step(0.02f);
		Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
		Assert.Equal(40, soldier.transform.position.z);
		// At 40 the soldier stays frozen. At about 20.2 away it starts running and keeps Y and
		// rotation frozen. Its yaw toward the origin starts at atan2(-3, -20) ≈ -171.5°, which
		// eulerAngles reports as 188.5°, inside the 180–200 range.
		soldier.transform.position = new Vector3(3, 0, 20);
		Engine.Run(1);
		Assert.True(moves.IsPlaying("runAnim") && !moves.IsPlaying("attackAnim"));
		Assert.Equal(RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY, soldier.rigidbody.constraints);
		Assert.InRange(Vector3.Distance(soldier.transform.position, player.transform.position), 15, 16.3f);
		Assert.InRange(soldier.transform.eulerAngles.y, 180, 200);
		soldier.transform.position = new Vector3(0, 0, 3);
		Engine.Step(0.02f);
		Assert.True(moves.IsPlaying("attackAnim") && moves["attackAnim"].layer == 1);
		Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
		// Health drops by 0.4 per 0.02 s step while the soldier attacks, so one step leaves 99.6.
		Assert.Equal(99.6f, PlayerProperties.playerHealth, 3);
		// This is one step, then 24 more with no Spark yet, and the Spark appears on the 26th
		// step.
		Engine.Run(0.48f);
		Assert.DoesNotContain("Spark", output.ToString());
		Engine.Step(0.02f);
		Assert.Contains("Spark", output.ToString());
		Assert.Empty(soldier.audio.played);
		Engine.Run(0.5f);
		Assert.Single(soldier.audio.played);
		Assert.Contains(soldier.audio.played[0], new[] { soldier.zombieAttack1, soldier.zombieAttack2 });
		// The attacking steps total 1 + 24 + 1 + 25 = 51, so health is 100 - 0.4 × 51 = 79.6. Only
		// one attack sound, picked from the two clips, has played by then.
		Assert.Equal(100 - 0.4f * 51, PlayerProperties.playerHealth, 2);
		Assert.Single(output.ToString().Split('\n'), line => line == "Spark");
	}

	[Fact]
	public void SandbagEnemyIdlesOnceThePlayerIsDeadAndHoldsWhilePaused ()
	{
		StaticSandbagEnemyAI soldier = Soldier(3);
		Engine.Step(0.02f);
		PlayerProperties.playerHealth = 0;
		Engine.Step(0.02f);
		Assert.True(soldier.animation.IsPlaying("idleAnim") && !soldier.animation.IsPlaying("attackAnim"));
		// While paused, the soldier freezes itself again even after its constraints were cleared,
		// and the idle animation stops.
		PlayerFire.isPause = true;
		soldier.rigidbody.constraints = RigidbodyConstraints.None;
		Engine.Step(0.02f);
		Assert.False(soldier.animation.IsPlaying("idleAnim"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, soldier.rigidbody.constraints);
	}

	[Fact]
	public void EnemyPatrolsUntilThePlayerComesNearAndBackAfter ()
	{
		StaticSandbagEnemyAI soldier = Soldier(50);
		EnemyScriptActiveDeactive sw = soldier.gameObject.AddComponent<EnemyScriptActiveDeactive>();
		sw.patrolScript = soldier.gameObject.AddComponent<PatrolBehavior>();
		sw.patrolScript.waypoints = new[] { new GameObject("a").transform, new GameObject("b").transform };
		sw.patrolScript.waypoints[0].position = new Vector3(0, 0, 52);
		sw.patrolScript.waypoints[1].position = new Vector3(0, 0, 48);
		sw.AIscript = soldier;
		sw.player = player.transform;
		sw.enemy = soldier.transform;
		// Patrol moves 2 units/s: 50→52 by 1 s; at 2 s it is back at 50 facing -z toward 48; it
		// reaches 48 at 3 s, and at 4 s it is at 50 again, facing +z.
		Engine.Run(1);
		Assert.True(sw.patrolScript.enabled && !soldier.enabled);
		Assert.Equal(52, soldier.transform.position.z, 1);
		Engine.Run(1);
		Assert.Equal(50, soldier.transform.position.z, 1);
		Assert.Equal(180, soldier.transform.eulerAngles.y, 1);
		Engine.Run(2);
		Assert.Equal(50, soldier.transform.position.z, 1);
		Assert.True(soldier.transform.forward.z > 0.99f);
		// At 25 units the AI takes over from patrol, and at 100 units patrol returns.
		player.transform.position = new Vector3(0, 0, 25);
		Engine.Step(0.02f);
		Assert.True(!sw.patrolScript.enabled && soldier.enabled);
		player.transform.position = new Vector3(0, 0, -100);
		Engine.Step(0.02f);
		Assert.True(sw.patrolScript.enabled && !soldier.enabled);
	}

	[Fact]
	public void FirstVariantAttacksFromTwentyUnitsAndStaysOn ()
	{
		// With this switch the AI turns on 20 units from the player and stays on even when the
		// player is 150 away.
		StaticSandbagEnemyAI soldier = Soldier(50);
		soldier.enabled = false;
		player.transform.position = new Vector3(0, 0, 30);
		EnemyScriptActiveDeactive1 sw = soldier.gameObject.AddComponent<EnemyScriptActiveDeactive1>();
		sw.patrolScript = soldier.gameObject.AddComponent<PatrolBehavior>();
		sw.AIscript = soldier;
		sw.player = player.transform;
		sw.enemy = soldier.transform;
		Engine.Step(0.02f);
		Assert.True(!sw.patrolScript.enabled && soldier.enabled);
		player.transform.position = new Vector3(0, 0, -100);
		Engine.Step(0.02f);
		Assert.True(!sw.patrolScript.enabled && soldier.enabled);
	}
}

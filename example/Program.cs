// The start: plays the engine's part, as a scene would, for the level selection and the first
// battle, and prints what a player would see.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Holds the AdController.requests count as of the end of the last Frame. Frame compares
	/// against it so that each new request is printed once.
	/// </summary>
	static int ads;

	static void Main ()
	{
		PlayerPrefs.DeleteAll(); // a new player: no level cleared yet
		// These builders must be set before Load(1). Index 1 is the selection menu and 2 is the
		// first battle, the scene the tests see level 1's button load.
		Engine.levels[1] = LevelSelection;
		Engine.levels[2] = FirstBattle;

		Load(1);
		Show();
		Console.WriteLine("-- click level 1");
		Click(Screen.width * 0.3f, Screen.height * 0.3f);
		Frame();

		GameObject shell = GameObject.Find("shell");
		// ToArray takes every enemy that Enemy gave a collider before the first Hit, so nothing
		// the hits change can disturb the loop.
		foreach (GameObject enemy in GameObject.Find("Enemies").GetComponentsInChildren(typeof(CapsuleCollider)).Select(c => c.gameObject).ToArray())
			Hit(shell, enemy);
		Console.WriteLine("-- the heli brings helienemies");
		// 350 frames of 0.02 s are 7 s. That is longer than the 6 s after the last enemy goes, at
		// which the heli test finds enemiesoff's timeline done.
		for (int i = 0; i < 350; i++)
			Frame();
		Hit(shell, GameObject.Find("helienemy"));
		Frame();
		Show();
		Console.WriteLine("-- click next");
		Click(Screen.width * 0.3f, Screen.height * 0.3f);

		// The battle's panel saved level1cleared as "true", so this screen shows level2 in place
		// of level2lock.
		Load(1);
		Show();
	}

	static void LevelSelection ()
	{
		levelselection menu = new GameObject("Level selection").AddComponent<levelselection>();
		menu.mySkin = Skin("level");
		menu.background = Image("background");
		menu.level1 = Image("level1");
		menu.level2 = Image("level2");
		menu.level3 = Image("level3");
		menu.level4 = Image("level4");
		menu.level2lock = Image("level2lock");
		menu.level3lock = Image("level3lock");
		menu.level4lock = Image("level4lock");
		menu.level5lock = Image("level5lock");
		menu.level6lock = Image("level6lock");
	}

	static void FirstBattle ()
	{
		GameObject enemies = new GameObject("Enemies");
		Enemy("rifleman 1", enemies);
		Enemy("rifleman 2", enemies);
		GameObject helienemies = new GameObject("helienemies");
		helienemies.transform.parent = enemies.transform;
		Enemy("helienemy", helienemies);
		GameObject mplayers = new GameObject("mplayers");

		GameObject heli = new GameObject("heli");
		heli.transform.position = new Vector3(0, 40, -100);
		HeliAI1 flight = heli.AddComponent<HeliAI1>();
		flight.target = new GameObject("landing").transform;
		flight.maxMovementSpeed = 10;
		// enemiesoff turns this flight on at the end of its timeline.
		flight.enabled = false;

		GameObject level = new GameObject("level");
		enemiesoff watch = level.AddComponent<enemiesoff>();
		watch.Enemies = enemies;
		watch.mplayers = mplayers;
		watch.heli = heli;
		watch.helienemies = helienemies;
		watch.heliai = flight;
		gameover panel = level.AddComponent<gameover>();
		panel.Enemies = enemies;
		panel.mplayers = mplayers;
		panel.guiskins = Skin("retry", "menu", "next");
		panel.NextLevelTexture = Image("NextLevelTexture");

		bullet shell = new GameObject("shell").AddComponent<bullet>();
		shell.az = shell.transform;
		// az is the shell's own transform, and an impact deactivates az's object, which is why Hit
		// switches the shell back on first.
		shell.prefebTankExplosion = new GameObject("explosion");
	}

	static void Enemy (string name, GameObject group)
	{
		GameObject enemy = new GameObject(name);
		enemy.tag = "StaticEnemyRifle";
		enemy.AddComponent<CapsuleCollider>();
		enemy.transform.parent = group.transform;
	}

	static GUISkin Skin (params string[] styles)
	{
		// Each argument becomes one custom style of that name, in argument order. Show prints this
		// name for a drawn style.
		return new GUISkin { customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() };
	}

	static Texture Image (string name)
	{
		return new Texture { name = name };
	}

	// The player fires the shell again and it hits the enemy, as the engine reports a collision.
	static void Hit (GameObject shell, GameObject enemy)
	{
		Console.WriteLine("-- the shell hits " + enemy.name);
		shell.SetActive(true);
		shell.SendMessage("OnCollisionEnter", new Collision { gameObject = enemy });
		Frame();
	}

	static void Load (int level)
	{
		Application.LoadLevel(level);
		// The tests see loadedLevel change after one step. The second frame lets the new scene run
		// before Show reads GUI.drawn.
		Frame();
		Frame();
	}

	static void Click (float x, float y)
	{
		Engine.Click(x, y);
		Frame();
	}

	// One frame, and what it loaded or asked of the ad service.
	static void Frame ()
	{
		int level = Application.loadedLevel;
		Engine.Step(0.02f);
		// Only the latest section id is printed, so two requests within one frame give one line.
		if (AdController.requests > ads)
			Console.WriteLine("ad requested: section " + AdController.sectionId);
		ads = AdController.requests;
		if (Application.loadedLevel != level)
			Console.WriteLine("level " + Application.loadedLevel + " loaded");
	}

	static void Show ()
	{
		Console.WriteLine("screen:");
		foreach (var d in GUI.drawn)
			Console.WriteLine("  " + d.kind + " " + (d.content is Texture ? ((Texture)d.content).name : ((GUIStyle)d.content).name) + " " + d.rect);
	}
}

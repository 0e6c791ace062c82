/*
 * Checks the menus and end-of-level panels by building each one, stepping the engine, and reading
 * GUI.drawn. Each test presses screen points given as fractions of the width and height, then
 * checks which objects show, which level is loaded, what PlayerPrefs holds, and how many ads were
 * requested. The drawn rects show a 1280×720 screen. Engine.levels entries stand in for scenes, so
 * that a load can rebuild a panel and the test can follow it.
 */
using System;
using UnityEngine;
using Xunit;

public class ShowroomTests : Scene
{
	[Fact]
	public void WeaponShowroomShowsOneWeaponAtATime ()
	{
		Waeponcam cam = Wired<Waeponcam>();
		Engine.Step(0.02f);
		Assert.True(Hidden(cam.Rocket, cam.Gun, cam.Ak, cam.Heli, cam.Perashoot, cam.Jeeps, cam.gunEnemy, cam.FlameThrougherEnemy, cam.RifleEnemy));
		// The weapon panel sits at 0.68 of 1280 and is 0.9 of 720 high, which places it in pixels
		// on a 1280×720 screen.
		Assert.Contains(GUI.drawn, d => d.content == cam.Enemywepanmain && d.rect.x == 1280 * 0.68f && d.rect.height == 720 * 0.9f);
		Assert.Equal(new[] { 3, 2, 1, 0 }, Styles(cam.mySkin));
		// The buttons alternate between x 0.71 and 0.81, stepping down by 0.1: rocket at 0.45, AK
		// at 0.55, gun at 0.65. Each press hides the other weapons.
		Press(0.71f, 0.45f);
		Assert.True(Active(cam.Rocket) && Hidden(cam.Gun, cam.Ak));
		Press(0.81f, 0.55f);
		Assert.True(Active(cam.Ak) && Hidden(cam.Gun, cam.Rocket));
		// Heli is not one of the weapons, so the gun button leaves it on. The back press at 0.1,
		// 0.1 turns it off along with the showroom cameras.
		cam.Heli.SetActive(true);
		Press(0.71f, 0.65f);
		Assert.True(Active(cam.Gun, cam.Heli) && Hidden(cam.Ak, cam.Rocket));
		Press(0.1f, 0.1f);
		Assert.True(Active(cam.mainCam) && Hidden(cam.weaponCam, cam.ArmyCam, cam.Gun, cam.Heli));
	}

	[Fact]
	public void ClickSoundsOnlyWhenSoundOnIsExactlyTrue ()
	{
		Waeponcam cam = Wired<Waeponcam>();
		// Only the exact string "True" turns on the click sound. Lowercase "true" stays silent.
		PlayerPrefs.SetString("SoundOn", "true");
		Press(0.71f, 0.45f);
		Assert.Empty(cam.audio.played);
		PlayerPrefs.SetString("SoundOn", "True");
		Press(0.71f, 0.45f);
		Assert.Equal(new[] { cam.buttonClick }, cam.audio.played);
	}

	[Fact]
	public void ArmyShowroomShowsOneModelAtATime ()
	{
		ArWaeponcam1 cam = Wired<ArWaeponcam1>();
		GameObject[] models = { cam.Heli, cam.Jeeps, cam.gunEnemy, cam.RifleEnemy, cam.FlameThrougherEnemy };
		Engine.Step(0.02f);
		Assert.True(Hidden(models) && Hidden(cam.Perashoot, cam.AK, cam.Gun, cam.Rocket));
		Assert.True(Shown(cam.armywepanmain));
		Assert.Equal(new[] { 6, 0, 1, 4, 3, 5 }, Styles(cam.mySkin));
		// These are the five model buttons, in the same order as models. Each press shows exactly
		// one model and hides Perashoot.
		float[,] at = { { 0.71f, 0.25f }, { 0.81f, 0.35f }, { 0.71f, 0.45f }, { 0.81f, 0.55f }, { 0.71f, 0.65f } };
		cam.Perashoot.SetActive(true);
		for (int i = 0; i < models.Length; i++)
		{
			Press(at[i, 0], at[i, 1]);
			Assert.True(Active(models[i]) && Hidden(cam.Perashoot));
			Assert.Single(models, m => m.activeSelf);
		}
		Press(0.1f, 0.1f);
		Assert.True(Active(cam.mainCam) && Hidden(models) && Hidden(cam.weaponCam, cam.ArmyCam));
	}

	[Fact]
	public void ShowroomModelsSpinAtTheirSpeed ()
	{
		WeaponRotation z = Wired<WeaponRotation>();
		WeaponRotation1 y1 = Wired<WeaponRotation1>();
		WeaponRotation2 y2 = Wired<WeaponRotation2>();
		z.rotationSpeed = y1.rotationSpeed = y2.rotationSpeed = 45;
		// At 45°/s for one second, each model turns 45° about its own axis, z for WeaponRotation
		// and y for the other two.
		Engine.Run(1);
		Assert.Equal(45, z.transform.eulerAngles.z, 2);
		Assert.Equal(45, y1.transform.eulerAngles.y, 2);
		Assert.Equal(45, y2.transform.eulerAngles.y, 2);
	}
}

public class CameraTests : Scene
{
	[Fact]
	public void OrbitCameraCirclesItsTargetWithinTheZoomLimits ()
	{
		CameraRotation cam = Wired<CameraRotation>();
		Transform target = cam.target;
		cam.target = null;
		Input.acceleration = new Vector3(0, -1, 0);
		Engine.Step(0.02f);
		Assert.Equal(Vector3.zero, cam.transform.position);
		// With no target the camera stays put. Holding the device flat, as an acceleration of (0,
		// -1, 0), maps to z = -1 and y = 0.
		Vector3 level = cam.getAccelerometer(Input.acceleration);
		Assert.Equal(-1, level.z, 4);
		Assert.Equal(0, level.y, 4);
		cam.target = target;
		target.position = new Vector3(1, 2, 3);
		// A scroll of 5 leaves the camera 10 from the target, and a scroll of -10 leaves it 15
		// away. In the same step the yaw moves 0.08° below 360.
		Input.axes["Mouse ScrollWheel"] = 5;
		Engine.Step(0.02f);
		Assert.Equal(359.92f, cam.transform.eulerAngles.y, 3);
		Assert.Equal(10, Vector3.Distance(cam.transform.position, target.position), 4);
		Input.axes["Mouse ScrollWheel"] = -10;
		Engine.Step(0.02f);
		Assert.Equal(15, Vector3.Distance(cam.transform.position, target.position), 4);
	}

	[Fact]
	public void ClampAngleWrapsOnceThenClamps ()
	{
		// The angle is wrapped by 360 only once: 370 becomes 10 and -370 becomes -10. 200 stays
		// 200 and is clamped to 80, and -50 is clamped to -40.
		Assert.Equal(10, CameraRotation.ClampAngle(370, -40, 80));
		Assert.Equal(-10, CameraRotation.ClampAngle(-370, -40, 80));
		Assert.Equal(80, CameraRotation.ClampAngle(200, -40, 80));
		Assert.Equal(-40, CameraRotation.ClampAngle(-50, -40, 80));
	}
}

public class MenuTests : Scene
{
	[Fact]
	public void OptionsMenuSetsOneRandomVolumeAndStarts ()
	{
		iGUICode_Menu menu = Wired<iGUICode_Menu>();
		Assert.Same(menu, iGUICode_Menu.getInstance());
		menu.floatHorizontalSlider1 = new iGUI.iGUIFloatHorizontalSlider { value = 2 };
		// The slider's 2 is replaced by the random volume, which lies within 0–1, so the slider
		// and the audio agree.
		menu.button3_Click(new iGUI.iGUIButton());
		Assert.InRange(menu.audio.volume, 0, 1);
		Assert.Equal(menu.audio.volume, menu.floatHorizontalSlider1.value);
		menu.floatHorizontalSlider1.value = 0.3f;
		menu.floatHorizontalSlider1_ValueChange(menu.floatHorizontalSlider1);
		Assert.Equal(0.3f, menu.audio.volume);
		Assert.Equal(0.3f, menu.floatHorizontalSlider1.value);
		menu.button2_Click(new iGUI.iGUIButton());
		Engine.Step(0.02f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelOneStartsWithSpinnerAndAd ()
	{
		levelselection menu = Wired<levelselection>();
		Engine.Step(0.02f);
		Assert.Contains(GUI.drawn, d => d.content == menu.background && d.rect.width == 1280 && d.rect.height == 720);
		foreach (Texture locked in new[] { menu.level2lock, menu.level3lock, menu.level4lock, menu.level5lock, menu.level6lock })
			Assert.True(Shown(locked));
		// The level 2 button is locked, so pressing it loads nothing and requests no ad. Level 1's
		// button loads scene 2 with the large spinner and one ad.
		Press(0.4f, 0.2f);
		Assert.Equal(0, AdController.requests);
		Press(0.2f, 0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Handheld.indicatorStarted);
		Assert.Equal(AndroidActivityIndicatorStyle.Large, Handheld.style);
		Assert.Equal(1, AdController.requests);
		Assert.Equal("YOUR_AD_SECTION_ID", AdController.sectionId);
	}

	[Fact]
	public void EachLevelUnlocksWhenTheOneBeforeIsClearedExactly ()
	{
		// Only lowercase "true" unlocks the next level. level2cleared as "True" leaves level 3
		// locked.
		PlayerPrefs.SetString("level1cleared", "true");
		PlayerPrefs.SetString("level2cleared", "True");
		levelselection menu = Wired<levelselection>();
		Engine.Step(0.02f);
		Assert.True(Shown(menu.level2) && !Shown(menu.level2lock) && Shown(menu.level3lock) && Shown(menu.level4lock));
		// Each level button loads scene level + 1: level 2 loads 3 at 0.4, 0.2; level 3 loads 4 at
		// 0.6, 0.2; level 4 loads 5 at 0.2, 0.6. Levels 4 and 5 set joybg4 and joybg5.
		Press(0.4f, 0.2f);
		Assert.Equal(3, Application.loadedLevel);
		PlayerPrefs.SetString("level2cleared", "true");
		PlayerPrefs.SetString("level3cleared", "true");
		Wired<levelselection>();
		Press(0.6f, 0.2f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(levelselection.joybg4 && !levelselection.joybg5);
		menu = Wired<levelselection>();
		Press(0.2f, 0.6f);
		Assert.Equal(5, Application.loadedLevel);
		Assert.True(levelselection.joybg5 && Shown(menu.level5lock) && Shown(menu.level6lock));
	}

	[Fact]
	public void HelpScreenShowsPopupWhileComingAndGoesToMenu ()
	{
		int menus = 0;
		// Each load of level 0 is counted here, so the test can see that the menu button loads it
		// once.
		Engine.levels[0] = () => menus++;
		ai help = Wired<ai>();
		Engine.Step(0.02f);
		Assert.Contains(GUI.drawn, d => d.content == help.bg && d.rect.width == 1280 && d.rect.height == 720);
		Assert.Equal(new[] { 2, 3, 4 }, Styles(help.mySkin));
		// While comming2 is set the popup styles 3 and 4 are drawn. About a second after it clears
		// only style 2 is left.
		help.comming2 = false;
		Engine.Run(1.1f);
		Assert.Equal(new[] { 2 }, Styles(help.mySkin));
		Press(0.8f, 0.3f);
		Assert.Equal(1, menus);
	}
}

public class LevelClearedTests : Scene
{
	[Fact]
	public void FirstMenuAppearsOnceTheCampIsClearedWithTheHeli ()
	{
		GotoNextLevel menu = null;
		foreach (int level in new[] { 0, 2, 7 })
			Engine.levels[level] = () => menu = Wired<GotoNextLevel>();
		Application.LoadLevel(7);
		Engine.Step(0.02f);
		GameObject enemy = Enemy(menu.enemiesCamp);
		menu.heli.SetActive(false);
		Engine.Step(0.02f);
		enemy.SetActive(false);
		Engine.Step(0.02f);
		// With the heli hidden, clearing the camp draws nothing. Showing the heli brings up the
		// panel and saves level1cleared as "true".
		Assert.Empty(GUI.drawn);
		menu.heli.SetActive(true);
		Engine.Step(0.02f);
		Assert.True(Shown(menu.NextLevelTexture));
		Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
		GotoNextLevel first = menu;
		// Retry at 0.71, 0.55 reloads 7, the menu button at 0.81, 0.65 loads 0 with no ad, and
		// next at 0.71, 0.75 loads 2 with one ad.
		Press(0.71f, 0.55f);
		Assert.True(Application.loadedLevel == 7 && menu != first);
		Press(0.81f, 0.65f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, AdController.requests);
		Press(0.71f, 0.75f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, AdController.requests);
	}

	[Theory]
	[InlineData(typeof(gameover), "level1cleared", 3, "YOUR_SECTION_ID_A", false)]
	[InlineData(typeof(gameover1), "level2cleared", 4, "YOUR_SECTION_ID_A", false)]
	[InlineData(typeof(gameover2), "level3cleared", 5, "YOUR_SECTION_ID_B", false)]
	[InlineData(typeof(gameover3), "level4cleared", 6, "YOUR_SECTION_ID_B", true)]
	public void ClearedPanelSavesTheLevelAndLeadsOn (Type type, string key, int next, string section, bool adOnRetry)
	{
		// The panel type varies by row, so it is held as dynamic and its fields are read by name.
		dynamic panel = null;
		foreach (int level in new[] { 0, 1, next })
			Engine.levels[level] = () => panel = Wired(type);
		Application.LoadLevel(1);
		Engine.Step(0.02f);
		GameObject enemy = Enemy(panel.Enemies);
		Engine.Step(0.02f);
		Assert.Empty(GUI.drawn);
		enemy.SetActive(false);
		Engine.Step(0.02f);
		// The first panel also waits for enemiesoff.enemydied before showing. The other panels
		// show as soon as Enemies is empty.
		Assert.Equal(type != typeof(gameover), Shown(panel.NextLevelTexture));
		enemiesoff.enemydied = true;
		Engine.Step(0.02f);
		Assert.True(Shown(panel.NextLevelTexture));
		Assert.Equal("true", PlayerPrefs.GetString(key));
		object first = panel;
		// Retry at 0.2, 0.7 reloads level 1. Only gameover3 requests an ad on retry.
		Press(0.2f, 0.7f);
		Assert.True(Application.loadedLevel == 1 && panel != first);
		Assert.Equal(adOnRetry ? 1 : 0, AdController.requests);
		Press(0.2f, 0.55f);
		Assert.Equal(0, Application.loadedLevel);
		Press(0.2f, 0.2f);
		Assert.Equal(next, Application.loadedLevel);
		// Every row ends with one request in all, and with the row's section id.
		Assert.Equal(1, AdController.requests);
		Assert.Equal(section, AdController.sectionId);
	}
}

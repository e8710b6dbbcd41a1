/*
 * Each fact drives the launched game through play's typed command lines, such as axis, key, click,
 * tap, platform and frames, then checks the scripts' static fields, labels found by name and what
 * the commands printed, where sounds show as lines beginning "sound:" and links as "URL opened:".
 * Most facts first call toGame, which clicks start_game and runs two frames. Since play resets the
 * statics and gives each test its own saved data, a fact can set statics such as initScript.level
 * before starting.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// One test a job, played through the host example's scenes and typed commands.
public class jobs : play {

	/// <summary>
	/// Ten frames at full axis are expected to turn the aim 10 degrees, so forward.x ≈ 0.174; after
	/// e and space the second weapon is out, the view is back at 60 from q's 30, and one of 5
	/// rounds is spent.
	/// </summary>
	[Fact]
	public void axesTurnTheAimAndKeysSendCommands () {
		toGame();
		run("axis 1 0", "frames 10", "axis 0 0", "frames 1");
		Assert.Equal(Mathf.Sin(10f * Mathf.Deg2Rad), main.aimCam.transform.forward.x, 3);
		run("key q");
		Assert.Equal(30f, main.aimCam.fieldOfView);
		Assert.Contains("sound: deployWeapon", run("key e", "key space"));
		Assert.Equal(60f, main.aimCam.fieldOfView);
		Assert.True(main.weapons[1].activeSelf && !main.weapons[0].activeSelf);
		Assert.Equal(4, main.ammo);
		run("key r");
		Assert.Equal(5, main.ammo);
	}

	/// <summary>
	/// Clicking music plays the click sound and turns music off; with sfx off too, clicking control
	/// is silent. Under platform android the buttons answer to taps, and fire_button spends a
	/// round.
	/// </summary>
	[Fact]
	public void buttonsSendTheirNames () {
		run("frames 1");
		Assert.Equal("PLAY", text("start_game_title"));
		Assert.Contains("sound: buttonClick", run("click music"));
		Assert.False(soundHandlerScript.Music);
		run("click sfx");
		Assert.DoesNotContain("sound:", run("click control"));
		Assert.False(joystickScript.isJoystick);
		run("platform android", "tap start_game", "frames 2", "tap fire_button");
		Assert.Equal(4, main.ammo);
	}

	/// <summary>
	/// The packs run English, Russian, Thai: next goes to Russian, and the second prev wraps from
	/// English to Thai, which is also stored under "lang".
	/// </summary>
	[Fact]
	public void languageButtonsStepThroughThePacks () {
		run("frames 1", "click next");
		Assert.Equal("ИГРАТЬ.", text("start_game_title"));
		Assert.Equal("ЯЗЫК.", text("language"));
		run("click prev", "click prev");
		Assert.Equal("TH", languangePack._active.langShort);
		Assert.Equal("TH", PlayerPrefs.GetString("lang", ""));
	}

	/// <summary>
	/// An id with no text gives "&lt;UNKNOWN&gt; " followed by the id.
	/// </summary>
	[Fact]
	public void textIsLookedUpById () {
		languangePack[] packs = initScript.instance.packs;
		Assert.Equal("MOVING TARGET", packs[0].getText(languangePack.MOVING_TARGET));
		Assert.Equal("Играть.", packs[1].getText(languangePack.START_GAME));
		Assert.Equal("เล่น.", packs[2].getText(languangePack.START_GAME));
		Assert.Equal("<UNKNOWN> 999", packs[0].getText(999));
	}

	/// <summary>
	/// On a 1600 by 1200 screen the title gets size 40; the Thai pack swaps in thaiFont, and
	/// English restores defaultFont.
	/// </summary>
	[Fact]
	public void labelsFitTheScreenAndTakeTheThaiFont () {
		EngineHost.screenWidth = 1600;
		EngineHost.screenHeight = 1200;
		run("frames 1");
		GUIText title = find<GUIText>("start_game_title");
		Assert.Equal(40, title.fontSize);
		run("click prev");
		Assert.Equal("thaiFont", title.font.name);
		run("click next");
		Assert.Equal("defaultFont", title.font.name);
	}

	/// <summary>
	/// The click only brings up the loading screen; a frame later level 2 is loaded and
	/// Main.instance is alive.
	/// </summary>
	[Fact]
	public void startGoesThroughTheLoadingScreen () {
		run("click start_game");
		Assert.Single(Object.FindObjectsOfType<loadingScreenScript>());
		run("frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(main);
	}

	/// <summary>
	/// The shot removes enemy1 and throws its ragdoll's head up at 2 or more; thirty frames of left
	/// axis then aim away, so the next shot ricochets and resets the streak.
	/// </summary>
	[Fact]
	public void aShotKillsWhatItHitsAndAMissRicochets () {
		toGame();
		string shot = run("key space");
		Assert.Null(find<humanScript>("enemy1"));
		Assert.True(Object.FindObjectsOfType<ragdoll>().Single().head.rigidbody.velocity.y >= 2f);
		Assert.Single(Object.FindObjectsOfType<shellScript>());
		Assert.True(main.muzzles[0].gameObject.activeSelf);
		Assert.Contains("sound: dead", shot);
		run("axis -1 0", "frames 30", "axis 0 0");
		Assert.Contains("sound: ricochet", run("key space"));
		Assert.Equal(0, scoreCountScript.killStreak);
	}

	/// <summary>
	/// A head shot at 59 m scores 100; the transition music is still fading after 320 frames and
	/// has stopped by 420. A civilian kill then takes 50 off, leaving 50, in red.
	/// </summary>
	[Fact]
	public void aKillWritesTheScoreLine () {
		toGame();
		run("key space");
		Assert.Equal("100", text("scoreText"));
		Assert.Equal("59 m HEAD\nNEW RECORD!", text("infoText"));
		AudioSource music = soundHandlerScript.instance.transitionMusic;
		run("frames 320");
		Assert.True(music.volume < 1f && music.isPlaying);
		run("frames 100");
		Assert.False(music.isPlaying);
		run("axis -1 0", "frames 10", "axis 0 0", "key space");
		Assert.Equal("Civilian killed -50", text("infoText"));
		Assert.Equal(Color.red, find<GUIText>("infoText").color);
		Assert.Equal("50", text("scoreText"));
	}

	/// <summary>
	/// Three zoom clicks and five frames go from 1.01 x to 8.01 x; a fourth click returns to the
	/// 60-degree view.
	/// </summary>
	[Fact]
	public void theScopeReadsDistanceAndZoom () {
		toGame();
		Assert.Equal("59 m", text("distanceText"));
		Assert.Equal("1.01 x", text("zoomText"));
		run("click zoom_button", "click zoom_button", "click zoom_button", "frames 5");
		Assert.Equal("8.01 x", text("zoomText"));
		run("click zoom_button");
		Assert.Equal(60f, main.aimCam.fieldOfView);
	}

	/// <summary>
	/// The far enemy sits on a rim of radius 70 round (75, 91) at 80 degrees and is drawn turned
	/// -80: x = 75 + 70 cos 80° ≈ 87.16, y = 91 - 70 sin 80° ≈ 22.06. After the kill the near enemy
	/// is no longer drawn.
	/// </summary>
	[Fact]
	public void theRadarDrawsNearPeopleInPlaceAndFarOnesOnTheRim () {
		toGame();
		Rect near = EngineHost.draws.Single(d => d.texture.name == "enemyNear").rect;
		Assert.Equal(75f, near.x, 3);
		Assert.Equal(31f, near.y, 3);
		Assert.Equal(10f, near.width);
		Assert.Equal(6f, EngineHost.draws.Single(d => d.texture.name == "civilianNear").rect.width);
		(Texture texture, Rect rect, float angle) far = EngineHost.draws.Single(d => d.texture.name == "enemyFar");
		Assert.Equal(-80f, far.angle, 2);
		Assert.Equal(75f + 70f * Mathf.Cos(80f * Mathf.Deg2Rad), far.rect.x, 2);
		Assert.Equal(91f - 70f * Mathf.Sin(80f * Mathf.Deg2Rad), far.rect.y, 2);
		run("key space", "frames 1");
		Assert.DoesNotContain(EngineHost.draws, d => d.texture.name == "enemyNear");
	}

	/// <summary>
	/// A miss alerts enemy1 and the first rusher clone; after the second shot the count is 4. One
	/// rusher stands after 27 more frames and two after 29, with the spawner gone; 150 frames later
	/// both are at the first rusher's hidePoint[1].
	/// </summary>
	[Fact]
	public void aShotSetsTheRushGoing () {
		toGame();
		Assert.Equal(2, main.activeMission.enemyNum);
		run("axis -1 0", "frames 30", "axis 0 0", "key space");
		Assert.True(find<humanScript>("enemy1").alert);
		humanScript first = find<humanScript>("rusher(Clone)");
		Assert.True(first.alert && first.moving);
		run("key space");
		Assert.Equal(4, main.activeMission.enemyNum);
		run("frames 27");
		Assert.Single(Object.FindObjectsOfType<humanScript>(), h => h.name == "rusher(Clone)");
		run("frames 2");
		Assert.Equal(2, Object.FindObjectsOfType<humanScript>().Count(h => h.name == "rusher(Clone)"));
		Assert.Equal(4, main.activeMission.enemyNum);
		Assert.Empty(Object.FindObjectsOfType<rushSpawner>());
		run("frames 150");
		Vector3 hide = first.hidePoint[1].transform.position;
		Assert.All(Object.FindObjectsOfType<humanScript>().Where(h => h.name == "rusher(Clone)"), h => Assert.Equal(hide, h.transform.position));
	}

	/// <summary>
	/// From level 1 the kill opens rateBox and GUI draws nothing; five stars and two submits go to
	/// the store, and a third submit with a frame starts level 2 on mission1.
	/// </summary>
	[Fact]
	public void theLastKillOpensTheRatingPromptAndFiveStarsTheStore () {
		initScript.level = 1;
		toGame();
		run("key space");
		Assert.NotNull(find<rateBoxHandler>("rateBox"));
		Assert.Empty(EngineHost.draws);
		string rated = run("click rate_star5", "click rate_submit", "click rate_submit");
		Assert.Contains("store rating dialog asked for", rated);
		Assert.Contains("URL opened: market://details?id=com.example.snipershooter3d", rated);
		run("click rate_submit", "frames 1");
		Assert.Equal(2, initScript.level);
		Assert.Equal("mission1", main.activeMission.name);
	}

	/// <summary>
	/// restart keeps the prefs file, so the progress, the three switches turned off, needRate and
	/// the Russian pack all come back.
	/// </summary>
	[Fact]
	public void progressAndSettingsComeBackOnTheNextStart () {
		run("frames 1", "click music", "click sfx", "click control", "click next");
		initScript.score = 300;
		initScript.level = 3;
		initScript.headShot = 12;
		initScript.bestRecord = 75.5f;
		rateBoxHandler.needRate = false;
		initScript.saveData();
		restart();
		Assert.Equal((300, 3, 12, 75.5f), (initScript.score, initScript.level, initScript.headShot, initScript.bestRecord));
		Assert.False(rateBoxHandler.needRate || soundHandlerScript.Music || soundHandlerScript.Sfx || joystickScript.isJoystick);
		run("frames 1");
		Assert.Equal("ИГРАТЬ.", text("start_game_title"));
	}

	/// <summary>
	/// With music off the ambience still plays while the transition music stays at volume 0. At
	/// time scale 0.5 the ricochet plays at pitch 0.6 instead of 1, and with sfx off no sound is
	/// printed.
	/// </summary>
	[Fact]
	public void soundFollowsTheSettings () {
		soundHandlerScript.Music = false;
		string start = run("click start_game", "frames 2");
		Assert.Contains("sound: ambience", start);
		Assert.Equal(0f, soundHandlerScript.instance.transitionMusic.volume);
		run("key space");
		Assert.Equal(1f, Object.FindObjectsOfType<soundObjectScript>().Single().source.pitch);
		Time.timeScale = .5f;
		Assert.Contains("sound: ricochet", run("key space"));
		Assert.Equal(.6f, Object.FindObjectsOfType<soundObjectScript>().Last().source.pitch);
		soundHandlerScript.Sfx = false;
		Assert.DoesNotContain("sound:", run("key space"));
	}

	/// <summary>
	/// Passing true reaches inactive objects too, so every waypoint is checked.
	/// </summary>
	[Fact]
	public void waypointMarkersStayHidden () {
		toGame();
		Assert.All(main.activeMission.GetComponentsInChildren<waypoint>(true), w => Assert.False(w.gameObject.activeSelf));
	}
}

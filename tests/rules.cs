/*
 * Each fact checks one rule at close range: touch adds a Touch and steps a frame through
 * EngineHost.Frame, and tilt types a tilt command and compares Main's speed additions rounded to
 * three places. Other facts call scoreCountScript.add, rateBoxHandler and Main.touchBegan directly
 * and count what is left after given frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The rules and branches that the jobs rest on.
public class rules : play {

	void touch (TouchPhase phase, float dx, float touchTime) {
		EngineHost.touches.Add(new Touch { phase = phase, deltaPosition = new Vector2(dx, 0f), deltaTime = touchTime });
		EngineHost.Frame();
	}

	void tilt (string x, string y, float hori, float vert) {
		run("tilt " + x + " " + y, "frames 1");
		Assert.Equal((hori, vert), ((float)System.Math.Round(Main.addHoriSpeed, 3), (float)System.Math.Round(Main.addVertSpeed, 3)));
	}

	/// <summary>
	/// A 10-pixel move over twice the frame time gives 0.5, and one with deltaTime 0 gives 1, as
	/// over one frame. Once the joystick is off, the tilt pairs show the horizontal gain falling
	/// from 5 at 0.6 to 0.5 at 0.1.
	/// </summary>
	[Fact]
	public void swipeScalesToTheFrameAndTiltStepsItsGain () {
		toGame();
		run("platform android");
		touch(TouchPhase.Began, 0f, 0f);
		touch(TouchPhase.Moved, 10f, Time.deltaTime * 2f);
		Assert.Equal(.5f, Main.addHoriSpeed, 3);
		touch(TouchPhase.Moved, 10f, 0f);
		Assert.Equal(1f, Main.addHoriSpeed, 3);
		joystickScript.isJoystick = false;
		tilt("0.6", "-0.3", 3f, 0f);
		tilt("0.45", "0", .9f, -.45f);
		tilt("0.3", "0.3", .45f, -1.2f);
		tilt("0.1", "0.7", .05f, -5f);
	}

	[Fact]
	public void scoreLineBranches () {
		toGame();
		scoreCountScript score = main.scoreCount;
		GUIText info = find<GUIText>("infoText");
		// A zero score with a negative distance gives just the text, in green.
		score.add(0, -1f, false, "hello");
		Assert.Equal(("hello", Color.green), (info.text, info.color));
		// Leg shots go from 9 to 10 and arm shots from 99 to 100, so each reports its achievement;
		// the trailing space in each id matches the end of the id in Social's printed line.
		initScript.legShot = 9;
		initScript.armShot = 99;
		string said = printed(() => score.add(100, 101f, true, "left_shin"));
		Assert.Equal("MOVING TARGET 101 m LEG\nNEW RECORD!", info.text);
		foreach (string id in new string[] {"LEG_SHOT_10 ", "DISTANCE_51 ", "DISTANCE_81 ", "DISTANCE_101 "})
			Assert.Contains(id, said);
		scoreCountScript.killStreak = 5;
		// 80.9 m shows as 80 and reports no DISTANCE_81, and the streak of 5 takes the place of
		// the record line.
		said = printed(() => score.add(100, 80.9f, false, "right_bicep"));
		Assert.Equal("80 m ARM\nKillStreak x5", info.text);
		Assert.Contains("ARM_SHOT_100 ", said);
		Assert.Contains("KILL_STREAK_5 ", said);
		Assert.DoesNotContain("DISTANCE_81", said);
	}

	[Fact]
	public void fewerStarsWriteAnEmailAndNoRatingMovesOn () {
		initScript.level = 1;
		toGame();
		// Two stars after four leave only the first two lit. Submitting then mails feedback
		// instead of rating, shows the close prompt and stores needRate 0, and init with a frame
		// moves to level 2.
		run("key space", "click rate_star4", "click rate_star2");
		rateBoxHandler box = main.rateBox;
		Assert.Equal(new bool[] {true, true, false, false, false}, new GameObject[] {box.star1, box.star2, box.star3, box.star4, box.star5}.Select(s => s.activeSelf));
		string sent = run("click rate_submit");
		Assert.Contains("URL opened: mailto:support@studio.example?subject=3D%20Sniper%20Shooter%20feedbacks%20(Other)&body=", sent);
		Assert.True(box.closePrompt.activeSelf && !box.submitStar.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("needRate", 1));
		box.init();
		run("frames 1");
		Assert.Equal(2, initScript.level);
	}

	[Fact]
	public void theMuzzleFlashCyclesAndHides () {
		toGame();
		SpriteRenderer flash = main.muzzles[0].GetComponent<SpriteRenderer>();
		Vector3 rest = flash.transform.localPosition;
		// Three shots cycle the flash through muzzle3, muzzle1 and muzzle2; it stays shown for two
		// frames and hides on the third.
		foreach (string sprite in new string[] {"muzzle3", "muzzle1", "muzzle2"}) {
			main.touchBegan("fire_button");
			Assert.Equal(sprite, flash.sprite.name);
		}
		run("frames 2");
		Assert.True(flash.gameObject.activeSelf);
		run("frames 1");
		Assert.False(flash.gameObject.activeSelf);
		// Offset and jitter start from the muzzle each shot, so the flash does not drift away.
		for (int shot = 0; shot < 60; shot++) {
			main.touchBegan("reload_button");
			main.touchBegan("fire_button");
			Assert.True((flash.transform.localPosition - rest).magnitude < .09f);
		}
	}

	[Fact]
	public void shellsRagdollsAndSoundsAreRemovedInTime () {
		toGame();
		// Counted from the shot, the shell goes at frame 20, the sound object between frames 57
		// and 60, and the ragdoll at frame 250.
		run("key space", "frames 19");
		Assert.Single(Object.FindObjectsOfType<shellScript>());
		run("frames 1");
		Assert.Empty(Object.FindObjectsOfType<shellScript>());
		run("frames 37");
		Assert.Single(Object.FindObjectsOfType<soundObjectScript>());
		run("frames 3");
		Assert.Empty(Object.FindObjectsOfType<soundObjectScript>());
		run("frames 189");
		Assert.Single(Object.FindObjectsOfType<ragdoll>());
		run("frames 1");
		Assert.Empty(Object.FindObjectsOfType<ragdoll>());
	}
}

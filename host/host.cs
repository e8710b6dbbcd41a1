// Host example: Unity's part for the game. It starts the menu scene, runs frames and turns typed
// commands into the next frame's input on the engine's stand-in (EngineHost).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Commands either set lasting input on EngineHost that later frames read (axis, platform, tilt),
/// or add one-frame input and run the frames that use it (key, click, tap, swipe).
/// </summary>
public static class host {

	public static void start () {
		// The builder is set first because Start loads scene 0 at once by calling it.
		EngineHost.sceneBuilder = scenes.build;
		EngineHost.Start(0);
	}
	
	/// <summary>
	/// Invariant culture reads 0.5 the same whatever the machine's locale; a word that is not a
	/// number throws.
	/// </summary>
	static float number (string word) => float.Parse(word, CultureInfo.InvariantCulture);
	
	static void frames (int count) {
		for (int i = 0; i < count; i++) EngineHost.Frame();
	}
	
	// One frame with each touch phase in turn, at point.
	static void touch (Vector2 point, Vector2 move, params TouchPhase[] phases) {
		// Each phase gets its own frame because EngineHost clears touches after every frame, so a
		// swipe runs three frames: Began, Moved, Ended.
		foreach (TouchPhase phase in phases) {
			EngineHost.touches.Add(new Touch { phase = phase, position = point, deltaPosition = move, deltaTime = Time.deltaTime });
			EngineHost.Frame();
		}
	}
	
	static Vector2 centre (GUITexture gui) {
		// Example: a picture with zero localScale and pixelInset (-60, -20, 120, 40) at (.5, .6)
		// on an 800 by 480 screen gives rect (340, 268, 120, 40) and centre (400, 288).
		Rect r = gui.GetScreenRect();
		return new Vector2(r.x + r.width / 2f, r.y + r.height / 2f);
	}
	
	static GUITexture button (string name) => Object.FindObjectsOfType<GUITexture>().FirstOrDefault(g => g.name == name);
	
	// Plays one typed command; false once the input should end.
	public static bool run (string line) {
		// Repeated spaces are dropped, and a blank line reads as no command and keeps the loop
		// going.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0]) {
		case "frames":
			int count = w.Length > 1 ? int.Parse(w[1]) : 1;
			frames(count);
			Console.WriteLine("ran " + count + " frames");
			break;
		case "key":
			// Case-insensitive. The key goes down in one frame and up in the next, since both sets
			// are cleared after every frame.
			KeyCode key = Enum.Parse<KeyCode>(w[1], true);
			EngineHost.keysDown.Add(key);
			EngineHost.Frame();
			EngineHost.keysUp.Add(key);
			EngineHost.Frame();
			Console.WriteLine("pressed " + key);
			break;
		case "axis":
			// The axes stay held across frames until the next axis command, since nothing clears
			// them.
			EngineHost.horizontal = number(w[1]);
			EngineHost.vertical = number(w[2]);
			Console.WriteLine("axes held at " + w[1] + " " + w[2]);
			break;
		case "platform":
			EngineHost.platform = w[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
			Console.WriteLine("platform " + EngineHost.platform);
			break;
		case "click":
		case "tap":
			GUITexture gui = button(w[1]);
			if (gui == null) {
				Console.WriteLine("no active button " + w[1]);
				break;
			}
			// A tap is Began then Ended with no movement; a click presses in one frame and
			// releases in the next.
			if (w[0] == "tap") touch(centre(gui), new Vector2(0f, 0f), TouchPhase.Began, TouchPhase.Ended);
			else {
				EngineHost.mousePosition = centre(gui);
				EngineHost.mouseDown = true;
				EngineHost.Frame();
				EngineHost.mouseUp = true;
				EngineHost.Frame();
			}
			Console.WriteLine((w[0] == "tap" ? "tapped " : "clicked ") + w[1]);
			break;
		case "swipe":
			touch(new Vector2(Screen.width / 2f, Screen.height / 2f), new Vector2(number(w[1]), number(w[2])), TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended);
			Console.WriteLine("swiped " + w[1] + " " + w[2]);
			break;
		case "tilt":
			EngineHost.acceleration = new Vector3(number(w[1]), number(w[2]), 0f);
			Console.WriteLine("tilted to " + EngineHost.acceleration);
			break;
		case "show":
			show();
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("commands: frames N, key K, axis H V, click NAME, platform android|desktop, tap NAME, swipe DX DY, tilt X Y, show, quit");
			break;
		}
		return true;
	}
	
	/// <summary>
	/// Prints state without running a frame, so it shows what the last frame left.
	/// </summary>
	static void show () {
		Console.WriteLine("scene " + Application.loadedLevel + ", active objects:");
		foreach (Transform t in Object.FindObjectsOfType<Transform>())
			Console.WriteLine("  " + t.name + " " + t.position);
		foreach (GUIText text in Object.FindObjectsOfType<GUIText>())
			Console.WriteLine("text " + text.name + ": \"" + text.text.Replace("\n", "\\n") + "\" " + text.color + " font " + text.font?.name + " size " + text.fontSize);
		foreach ((Texture texture, Rect rect, float angle) draw in EngineHost.draws)
			Console.WriteLine("drawn " + draw.texture.name + " at " + draw.rect + " turned " + draw.angle.ToString("F1"));
		Console.WriteLine("score " + initScript.score + ", level " + initScript.level + ", best record " + initScript.bestRecord + " m, language " + languangePack._active?.langShort);
		Main main = Main.instance;
		// Main's line prints only when main tests true; instance is set by Main's Awake in the
		// game scene.
		if (main)
			Console.WriteLine("aimCam: field of view " + main.aimCam.fieldOfView + ", looking " + main.aimCam.transform.forward + "; " + main.activeMission.name + ": " + main.activeMission.enemyNum + " enemies, " + main.activeMission.civilianNum + " civilians; ammo " + main.ammo + ", weapon " + main.weapons[main.weapon].name);
	}
}

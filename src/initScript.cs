/*
 * Loads saved progress and settings into static fields on Awake, picks the active language pack,
 * and writes everything back in saveData. The menu, rate box, sound and control scripts share
 * these statics: they change them and then call saveData. scrollLanguange moves the active index
 * through packs, refreshes every label and saves.
 */
using UnityEngine;

/// <summary>
/// Kept through every scene: the player's progress and settings, saved through PlayerPrefs, and
/// the language in use.
/// </summary>
public class initScript : MonoBehaviour {
	public static initScript instance;
	/// <summary>
	/// The statics outlive scene loads; Awake passes their current values as defaults, so a missing
	/// key leaves a value unchanged.
	/// </summary>
	public static int score, legShot, armShot, headShot, bodyShot, level;
	public static float bestRecord;
	public languangePack[] packs;
	public Font fontDefault, fontThai;
	private int active;

	// Runs before any label's Start, so every label already finds a language.
	void Awake () {
		instance = this;
		DontDestroyOnLoad(gameObject);
		
		score = PlayerPrefs.GetInt("score", score);
		level = PlayerPrefs.GetInt("level", level);
		legShot = PlayerPrefs.GetInt("legShot", legShot);
		armShot = PlayerPrefs.GetInt("armShot", armShot);
		headShot = PlayerPrefs.GetInt("headShot", headShot);
		bodyShot = PlayerPrefs.GetInt("bodyShot", bodyShot);
		bestRecord = PlayerPrefs.GetFloat("bestRecord", bestRecord);
		// Booleans are stored as 1 or 0, and any other stored number reads as false.
		rateBoxHandler.needRate = PlayerPrefs.GetInt("needRate", rateBoxHandler.needRate ? 1 : 0) == 1;
		soundHandlerScript.Music = PlayerPrefs.GetInt("music", soundHandlerScript.Music ? 1 : 0) == 1;
		soundHandlerScript.Sfx = PlayerPrefs.GetInt("sfx", soundHandlerScript.Sfx ? 1 : 0) == 1;
		joystickScript.isJoystick = PlayerPrefs.GetInt("isJoystick", joystickScript.isJoystick ? 1 : 0) == 1;
		
		// Falls back to packs[0]. An unknown saved code also leaves active at 0, and with
		// duplicate codes the last match wins.
		string lang = PlayerPrefs.GetString("lang", packs[0].langShort);
		for (int i = 0; i < packs.Length; i++)
			if (packs[i].langShort == lang) active = i;
		languangePack._active = packs[active];
		
		textScaling.fontDefault = fontDefault;
		textScaling.fontThai = fontThai;
		textScaling.swapAble = true;
	}
	
	/// <summary>
	/// "next" and "prev" step through the packs, wrapping at either end; every label follows.
	/// </summary>
	public void scrollLanguange (string name) {
		// Example with three packs: prev from 0 gives (0 + 3 - 1) % 3 = 2, and next from 2 gives
		// 0.
		if (name == "next") active = (active + 1) % packs.Length;
		else if (name == "prev") active = (active + packs.Length - 1) % packs.Length;
		else return;
		
		languangePack._active = packs[active];
		// The labels refresh only after _active has changed, so they read the new pack.
		foreach (textScaling label in FindObjectsOfType<textScaling>()) {
			label.updateFont();
			label.updateText();
		}
		saveData();
	}
	
	public static void saveData () {
		PlayerPrefs.SetInt("score", score);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("legShot", legShot);
		PlayerPrefs.SetInt("armShot", armShot);
		PlayerPrefs.SetInt("headShot", headShot);
		PlayerPrefs.SetInt("bodyShot", bodyShot);
		PlayerPrefs.SetFloat("bestRecord", bestRecord);
		PlayerPrefs.SetInt("needRate", rateBoxHandler.needRate ? 1 : 0);
		PlayerPrefs.SetInt("music", soundHandlerScript.Music ? 1 : 0);
		PlayerPrefs.SetInt("sfx", soundHandlerScript.Sfx ? 1 : 0);
		PlayerPrefs.SetInt("isJoystick", joystickScript.isJoystick ? 1 : 0);
		PlayerPrefs.SetString("lang", languangePack._active.langShort);
		PlayerPrefs.Save();
	}
}

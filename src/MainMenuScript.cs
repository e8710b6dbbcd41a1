using UnityEngine;

/// <summary>
/// The menu's commands, sent by menuButton with the button's object name.
/// </summary>
public class MainMenuScript : MonoBehaviour {
	public static MainMenuScript instance;
	public AudioSource buttonSound;

	void Awake () {
		instance = this;
	}
	
	public void callFunction (string name) {
		switch (name) {
		case "start_game":
			Application.LoadLevel(1);
			return;
		case "music":
			soundHandlerScript.Music = !soundHandlerScript.Music;
			break;
		case "sfx":
			soundHandlerScript.Sfx = !soundHandlerScript.Sfx;
			break;
		case "control":
			// Swipe, or tilt with the accelerometer.
			joystickScript.isJoystick = !joystickScript.isJoystick;
			break;
		default:
			return;
		}
		initScript.saveData();
	}
}

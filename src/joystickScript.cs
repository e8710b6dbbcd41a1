/*
 * Writes per-frame movement into Main.addHoriSpeed and Main.addVertSpeed. On iPhone and Android it
 * uses either a swipe from one tracked finger or accelerometer tilt, chosen by the static
 * isJoystick. On any other platform it reads the Horizontal and Vertical axes and forwards Space,
 * R, Q and E presses and releases to main as named button events.
 */
using UnityEngine;

public class joystickScript : MonoBehaviour {
	private Main main;
	private GUITexture gui;
	/// <summary>
	/// Finger id of the tracked swipe; it is static and meaningful only while haveInit is true.
	/// </summary>
	private static int touchID;
	public static Vector2 zeroPoint = new Vector2(0f, -0.3f);
	public static bool isJoystick = true;
	public static bool haveInit = false;
	public static float limitX = 1f, limitY = 1f;
	public static float normalizeX = 1f, normalizeY = 1f;
	public static int invertY = -1;
	public static float sensitivity = 1f;
	public static float swipeSensitivity = 1f;
	void Start() {
		main = Main.instance;
		gui = GetComponent<GUITexture>();
		// This is set once here, so changing isJoystick later does not hide or show the texture.
		gui.enabled = isJoystick;
	}
	void Update () {
		switch (Application.platform) {
			case RuntimePlatform.IPhonePlayer:
			case RuntimePlatform.Android:
				if (isJoystick) {
					int touchCount = Input.touchCount;
					// Both speeds are cleared each frame, so a frame without a Moved touch from
					// the tracked finger gives no movement.
					Main.addHoriSpeed = 0f;
					Main.addVertSpeed = 0f;
					if (touchCount > 0) {
						while(touchCount > 0) {
							touchCount--;
							Touch t = Input.GetTouch(touchCount);
							switch(t.phase) {
								case TouchPhase.Began:
									// Only the first finger to begin while none is tracked is
									// claimed; other fingers are ignored until it ends.
									if (!haveInit) {
										touchID = t.fingerId;
										haveInit = true;
									}
									break;
								case TouchPhase.Moved:
									if (haveInit && t.fingerId == touchID) {
										// Rescales the touch delta to the frame's duration: a
										// 0.032 s frame over a 0.016 s touch interval gives 2,
										// doubling the delta. A zero touch interval gives infinity
										// or NaN and is skipped, which leaves the raw delta.
										float multiplier = Time.deltaTime/t.deltaTime;
										Vector2 delta = t.deltaPosition;
										if (multiplier == 0f ||float.IsNaN(multiplier) || float.IsInfinity(multiplier)) {
											//skip
										} else {
											delta *= multiplier;
										}

										// Example: delta.x of 20 with swipeSensitivity 1 gives 2.
										// The vertical value is negated, so an upward swipe gives
										// a negative speed.
										Main.addHoriSpeed = delta.x / 10f * swipeSensitivity;
										Main.addVertSpeed = -delta.y / 10f * swipeSensitivity;
									}
									break;
								case TouchPhase.Ended:
								case TouchPhase.Canceled:
									if (t.fingerId == touchID) {
										haveInit = false;
									}
									break;
							}
						}
					}
				} else {
					//tilting mode
					float tiltX = Mathf.Clamp((Input.acceleration.x - zeroPoint.x), -limitX, limitX) * normalizeX;
					float tiltY = Mathf.Clamp((Input.acceleration.y - zeroPoint.y), -limitY, limitY) * normalizeY;
					// Gain curve for horizontal tilt: 0.5 or more is multiplied by 5, 0.4 or more
					// by 2, 0.2 or more by 1.5, and 0.11 or less is halved. Vertical tilt has a
					// 0.9 top step and no halving. Example: an x tilt of 0.45 becomes 0.9 before
					// sensitivity.
					float absX = Mathf.Abs (tiltX), absY = Mathf.Abs (tiltY);
					if (absX >= 0.5f) {
						tiltX *= 5;
					} else if (absX >= 0.4f) {
						tiltX *= 2;
					} else if (absX >= 0.2f) {
						tiltX *= 1.5f;
					} else if (absX <= 0.11f) {
						tiltX *= .5f;
					}

					if (absY >= 0.9f) {
						tiltY *= 5;
					} else if (absY >= 0.5f) {
						tiltY *= 2;
					} else if (absY >= 0.2f) {
						tiltY *= 1.5f;
					}
					Main.addHoriSpeed = tiltX * sensitivity;
					Main.addVertSpeed = tiltY * invertY * sensitivity;
				}
				break;
			default:
				Main.addHoriSpeed = Input.GetAxis("Horizontal") * sensitivity;
				// Vertical input is not scaled by sensitivity. With the default invertY of -1 the
				// two negations cancel, so an axis value of 1 gives 1.
				Main.addVertSpeed = invertY * -Input.GetAxis("Vertical");

				if (Input.GetKeyDown(KeyCode.Space)) main.touchBegan("fire_button");
				if (Input.GetKeyUp(KeyCode.Space)) main.touchEnd("fire_button");
				
				if (Input.GetKeyDown(KeyCode.R)) main.touchBegan("reload_button");
				if (Input.GetKeyUp(KeyCode.R)) main.touchEnd("reload_button");
				
				if (Input.GetKeyDown(KeyCode.Q)) main.touchBegan("zoom_button");
				if (Input.GetKeyUp(KeyCode.Q)) main.touchEnd("zoom_button");
				
				if (Input.GetKeyDown(KeyCode.E)) main.touchBegan("swap_weapon");
				if (Input.GetKeyUp(KeyCode.E)) main.touchEnd("swap_weapon");
				break;
		}
	}
}

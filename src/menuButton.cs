/*
 * Makes a GUITexture a button that sends its GameObject name to
 * MainMenuScript.instance.callFunction when isMenu is true, and to Main.instance.touchBegan
 * otherwise. Start pushes the title id into the optional textScaling label. Touch input fires when
 * a finger over the button ends, gated by a frame delay and the alreadyDown latch. On desktop it
 * fires on a left mouse release over the button.
 */
using UnityEngine;

public class menuButton : MonoBehaviour {
	private Vector3 normalScale = new Vector3(0f, 0f, 1f);
	private Vector3 overScale = new Vector3(-0.01f, -0.01f, 1f);
	public int title;
	public bool isMenu = true;
	public GUITexture gui;
	
	private Color colorDefault;
	private Color colorSelect = new Color(0.3f, 0.4f, 0.6f);
	public int tapDelay;
	
	private int delay;
	private bool alreadyDown = false;
	public textScaling titleText;
	
	// Use this for initialization
	void Start () {
		if (titleText != null) {
			titleText.defaultID = title;
			titleText.updateText();
		}
		transform.localScale = normalScale;
		colorDefault = gui.color;
	}
	
	// Update is called once per frame
	void Update () {
		switch (Application.platform) {
			case RuntimePlatform.IPhonePlayer:
			case RuntimePlatform.Android:
				int touchCount = Input.touchCount;
				bool hasAFingerDown = false;
				transform.localScale = normalScale;
				gui.color = colorDefault;
				if (touchCount > 0) {
					while(touchCount > 0) {
						touchCount --;
						Touch t = Input.GetTouch(touchCount);
						if (gui.HitTest(t.position)) {
							touchCount = 0;
							transform.localScale = overScale;
							gui.color = colorSelect;
							switch(t.phase) {
								case TouchPhase.Ended:
									// alreadyDown stays set while later frames keep reporting
									// Ended over the button, so one lift fires only once. It
									// clears on any other phase, when no finger is over the
									// button, or when there are no touches.
									if (delay <= 0 && !alreadyDown) {
										if (isMenu) {
											MainMenuScript.instance.callFunction(this.name);
											if (soundHandlerScript.Sfx) MainMenuScript.instance.buttonSound.Play();
										}
										else {
											Main.instance.touchBegan(this.name);
										}
									}
									hasAFingerDown = true;
									alreadyDown = true;
									delay = tapDelay;
									touchCount = 0;
									break;
								case TouchPhase.Began:
								case TouchPhase.Moved:
									alreadyDown = false;
									break;
								default:
									alreadyDown = false;
									break;
							} 
						} else {
							//skip
						}
					}
					if (!hasAFingerDown && alreadyDown) alreadyDown = false;
				} else {
					if (alreadyDown)alreadyDown = false;
				}
				// Counts down only on touch platforms, after the touches are read, so tapDelay is
				// measured in frames.
				delay --;
				break;
			default:
				if (gui.HitTest(Input.mousePosition)) {
					if (Input.GetMouseButtonUp(0)) {
						if (isMenu) {
							// Desktop clicks play the sound only with sound effects on, as touch does.
							if (soundHandlerScript.Sfx) MainMenuScript.instance.buttonSound.Play();
							MainMenuScript.instance.callFunction(this.name);
						}
						else {
							Main.instance.touchBegan(this.name);
						}
						
					}
				}
				break;
		}
	}
}

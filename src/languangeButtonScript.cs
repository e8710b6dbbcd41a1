/*
 * Makes a GUITexture act as a language button that passes its GameObject name to
 * initScript.instance.scrollLanguange. On touch devices it is highlighted while a finger is over
 * it and fires when that touch ends. On desktop a left mouse press over it fires at once.
 */
using UnityEngine;

public class languangeButtonScript : MonoBehaviour {
	private GUITexture gui;
	private Vector3 normalScale = new Vector3(0f, 0f, 1f);
	private Vector3 overScale = new Vector3(-0.01f, -0.01f, 1f);
	private Color colorDefault;
	private Color colorSelect = new Color(0.3f, 0.4f, 0.6f);
	public int tapDelay;
	private int delay;
	void Start() {
		gui = GetComponent<GUITexture>();
		transform.localScale = normalScale;
		colorDefault = gui.color;
	}
	
	void Update () {
		// Counts down every frame. A tap fires only when this is 0 or below, and each touch that
		// ends over the button resets it to tapDelay.
		delay--;
		switch (Application.platform) {
			case RuntimePlatform.IPhonePlayer:
			case RuntimePlatform.Android:
				int touchCount = Input.touchCount;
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
									if (delay <= 0) initScript.instance.scrollLanguange(this.name);
									delay = tapDelay;
									touchCount = 0;
									break;
							} 
						} else {
							//skip
						}
					}
				} 
				break;
			default:
				if (gui.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
					initScript.instance.scrollLanguange(this.name);
				}
				break;
		}
	}
}

/*
 * Draws registered humanScript targets as radar icons in OnGUI, around a screen point taken from
 * this object's position. Each target is moved into the aim camera's local space, and its x and z
 * are used as pixel offsets. Targets beyond range are pinned to the edge with a far icon rotated
 * toward them, and destroyed targets are removed while drawing.
 */
using UnityEngine;
using System.Collections;

public class radarScript : MonoBehaviour {
	public Texture enemyNear, enemyFar;
	public Texture civilianNear, civilianFar;
	
	private float centerX;
	private float centerY;
	private float divLimit;
	private float range = 70f;
	private float scale;
	private ArrayList targets = new ArrayList();
	
	// Use this for initialization
	void Start () {
		// Scales to an 800x480 reference. For example, 1600x960 gives a scale of 2, a range of 140
		// pixels and a divLimit of 19600, which is compared with the squared distance so no square
		// root is needed.
		scale = Mathf.Min(Screen.width/800f, Screen.height/480f);
		range = scale*range;
		divLimit = Mathf.Pow(range, 2);
		
		centerX = transform.position.x * Screen.width;
		centerY = (1f-transform.position.y) * Screen.height;
	}
	
	void OnGUI() {
		if (targets.Count > 0) {
			// i advances only when a target is kept, because RemoveAt shifts the next target into
			// slot i.
			for (int i = 0; i < targets.Count;) {
				humanScript human = (humanScript) targets[i];
				if (human == null) {
					targets.RemoveAt(i);
				} else {
					Vector3 relative = Main.instance.aimCam.transform.InverseTransformPoint(human.transform.position);
					
					// Icon size; enemies draw at 10 pixels and civilians (AI not 0) at 6.
					float size = 10;
					float dist = relative.x*relative.x + relative.z*relative.z;
					Texture img;
					if (dist >= divLimit) {
						if (human.AI == 0) img = enemyFar;
						else {
							size = 6;
							img = civilianFar;
						}
						float angle = Mathf.Atan2(relative.z, relative.x);
						relative.x = Mathf.Cos(angle)*range;
						relative.z = Mathf.Sin(angle)*range;
						
						Rect place = new Rect(centerX - size/2 + relative.x, centerY - size/2 - relative.z, size, size);
						Vector2 pivot = new Vector2(place.x + size/2, place.y + size/2);
						// The rotation is undone right after drawing so that later GUI calls are
						// not rotated.
						GUIUtility.RotateAroundPivot(-angle*180/Mathf.PI, pivot);
						GUI.DrawTexture(place, img);
						GUIUtility.RotateAroundPivot(angle*180/Mathf.PI, pivot);
					} else {
						if (human.AI == 0) img = enemyNear;
						else {
							size = 6;
							img = civilianNear;
						}
						GUI.DrawTexture(new Rect(centerX - size/2 + relative.x, centerY - size/2 - relative.z, size, size), img);
					}
					i++;
				}
			}
		}
	}
	
	public void register(humanScript obj) {
		targets.Add(obj);
	}
	
	public void clearRadar() {
		targets.Clear();
	}
	
	void Update () {
		
	}
}

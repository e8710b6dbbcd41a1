/*
 * Shows a muzzle flash sprite briefly. showMuzzle places it at its start position plus a
 * per-sprite offset and random jitter, then activates it with the next sprite in turn. Update
 * hides it once the timer runs out.
 */
using UnityEngine;

public class muzzleScript : MonoBehaviour {
	public Sprite[] muzzles;
	public Vector2[] center;
	SpriteRenderer spriter;
	int showTimer;
	int count = 2;
	Vector3 restPosition;
	// Use this for initialization
	void Start () {
		spriter = GetComponent<SpriteRenderer>();
		restPosition = gameObject.transform.localPosition;
		gameObject.SetActive(false);
	}
	
	public void showMuzzleGraphic() {
		gameObject.SetActive(true);
		spriter.sprite = muzzles[count];
		count = (count+1)%muzzles.Length;
		showTimer = 2;
	}
	
	public void showMuzzle() {
		gameObject.transform.localPosition = restPosition;
		Vector3 pos = gameObject.transform.position;
		// center is indexed with the same count as muzzles, before count advances, so it needs at
		// least as many entries. The jitter on each axis is within plus or minus 0.05.
		Vector2 cent = center[count];
		pos.x += cent.x + (Random.value-0.5f)/10;
		pos.y += cent.y + (Random.value-0.5f)/10;
		gameObject.transform.position = pos;
		showMuzzleGraphic();
	}
	
	void Update () {
		if (showTimer == 0) gameObject.SetActive(false);
		else showTimer--;
	}
}

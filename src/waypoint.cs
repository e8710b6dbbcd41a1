using UnityEngine;

public class waypoint : MonoBehaviour {

	public int waitTick;
	private static bool debug = false;

	// Use this for initialization
	void Start () {
		
		// Waypoint markers stay hidden unless debug is on.
		this.gameObject.SetActive(debug);
	}
	
	// Update is called once per frame
	void Update () {
		

	}
}

/*
 * Loads scene index 2 as soon as this object starts.
 */
using UnityEngine;

public class loadingScreenScript : MonoBehaviour {

	void Start () {
		Application.LoadLevel(2);
	}
	
	void Update () {
	
	}
}

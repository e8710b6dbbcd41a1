using UnityEngine;

/// <summary>
/// Level complete: moves on to the next level through the loading screen.
/// </summary>
public class completeScript : MonoBehaviour {

	public void getNextLevel () {
		initScript.level++;
		initScript.saveData();
		Application.LoadLevel(1);
	}
}

using UnityEngine;

/// <summary>
/// Holds per-mission maximums and current counts of enemies, hostages and civilians, set and read
/// by other scripts.
/// </summary>
public class missionScript : MonoBehaviour {
	public GameObject sniperPosition;
	public int enemyNumMax, hostageNumMax, civilianNumMax;
	public int enemyNum, hostageNum, civilianNum;
	// Use this for initialization
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}

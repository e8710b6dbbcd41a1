/*
 * Spawner that, once activated, releases numSpawn alerted humans one at a time at its position and
 * then destroys itself. Activation adds the whole batch to the mission's enemy count, and each
 * spawn subtracts one. The delay drops by Time.timeScale each frame, so slow motion slows
 * spawning.
 */
using UnityEngine;

public class rushSpawner : spawner {

	// Use this for initialization
	void Start () {
		
		this.gameObject.SetActive(false);
	}
	
	public override void singleActivate()	{
		this.gameObject.SetActive(true);
		Main.instance.activeMission.enemyNum += numSpawn;
		base.singleActivate();
	}
	
	// Update is called once per frame
	void Update () {
		if(numSpawn == 0)	{
			Destroy(this.gameObject);	
		}
		else	{
			if(delay <= 0)	{
				Main.instance.activeMission.enemyNum--;
				humanScript newSpawn = (humanScript)Instantiate(spawn, transform.position, Quaternion.identity);
				
				newSpawn.transform.parent = Main.instance.activeMission.transform;
				
				newSpawn.hidePoint = hidePoint;
				newSpawn.foundTarget = true;
				newSpawn.setAlert(true);
				delay = delayMax;
				numSpawn--;
			}
			else	{
				delay -= Time.timeScale;
			}
		}
	}
	
	public humanScript spawn;
	public waypoint[] hidePoint;
	public int numSpawn = 5;	public int delayMax = 100;
	private float delay;
}

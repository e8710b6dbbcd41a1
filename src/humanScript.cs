using UnityEngine;

/// <summary>
/// A person of a mission, an enemy (AI 0) or a civilian; once alerted it walks to each of its hide
/// points in turn.
/// </summary>
public class humanScript : MonoBehaviour {
	public int AI;
	public bool alert, isCrouch, foundTarget;
	public int state;
	public bool moving;
	public GameObject mainRoot;
	public GameObject leftHip, leftLeg, leftShoulder, leftArm, rightHip, rightLeg, rightShoulder, rightArm, spine, head;
	public waypoint[] hidePoint;
	public float speed = 0.1f;
	private int nextPoint, waited;

	void Start () {
		Main.instance.radar.register(this);
		if (AI == 0) Main.instance.activeMission.enemyNum++;
		else Main.instance.activeMission.civilianNum++;
	}
	
	public void setAlert (bool alert) {
		this.alert = alert;
	}
	
	// Waits the waypoint's waitTick frames at each one and stops at the last.
	void Update () {
		moving = false;
		if (!alert || hidePoint == null || nextPoint >= hidePoint.Length) return;
		
		Vector3 way = hidePoint[nextPoint].transform.position - transform.position;
		float step = speed * Time.timeScale;
		if (way.magnitude > step) {
			transform.position += way.normalized * step;
			moving = true;
		}
		else {
			transform.position = hidePoint[nextPoint].transform.position;
			if (waited < hidePoint[nextPoint].waitTick) waited++;
			else {
				waited = 0;
				nextPoint++;
			}
		}
	}
}

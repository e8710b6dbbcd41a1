using UnityEngine;

/// <summary>
/// The game scene's controller: turns aimCam, takes the buttons' and keys' commands, fires, and
/// opens the rating prompt when the mission's last enemy dies.
/// </summary>
public class Main : MonoBehaviour {
	public static Main instance;
	public static float addHoriSpeed, addVertSpeed;
	// World units to the metres shown.
	public static float MeterMulti = 1f;

	public Camera aimCam;
	public missionScript[] missions;
	public missionScript activeMission;
	public completeScript completeNormal;
	public radarScript radar;
	public scoreCountScript scoreCount;
	public rateBoxHandler rateBox;
	public shellScript shellPrefab;
	public ragdoll ragdollPrefab;
	// The sniper rifle, then the assault rifle, each with its muzzle.
	public GameObject[] weapons;
	public muzzleScript[] muzzles;
	public float[] zoomSteps = {60f, 30f, 15f, 7.5f};
	public int clipSize = 5;
	public int killScore = 100, penalty = 50;
	public int ammo, weapon;
	private int zoom;

	void Awake () {
		instance = this;
		activeMission = missions[initScript.level % missions.Length];
		foreach (missionScript mission in missions)
			mission.gameObject.SetActive(mission == activeMission);
		aimCam.transform.position = activeMission.sniperPosition.transform.position;
		ammo = clipSize;
	}
	
	// Horizontal speed turns about the world's up, vertical about the camera's right, in degrees per frame.
	void Update () {
		aimCam.transform.rotation = Quaternion.Euler(0f, addHoriSpeed, 0f) * aimCam.transform.rotation * Quaternion.Euler(-addVertSpeed, 0f, 0f);
	}
	
	public void touchBegan (string name) {
		switch (name) {
		case "fire_button":
			if (ammo > 0) fire();
			break;
		case "reload_button":
			ammo = clipSize;
			break;
		case "zoom_button":
			zoom = (zoom + 1) % zoomSteps.Length;
			aimCam.fieldOfView = zoomSteps[zoom];
			break;
		case "swap_weapon":
			weapons[weapon].SetActive(false);
			weapon = (weapon + 1) % weapons.Length;
			weapons[weapon].SetActive(true);
			zoom = 0;
			aimCam.fieldOfView = zoomSteps[0];
			soundHandlerScript.instance.playSound2D(soundHandlerScript.instance.deployWeapon);
			break;
		case "rate_star1": rateBox.submitStar1(); break;
		case "rate_star2": rateBox.submitStar2(); break;
		case "rate_star3": rateBox.submitStar3(); break;
		case "rate_star4": rateBox.submitStar4(); break;
		case "rate_star5": rateBox.submitStar5(); break;
		case "rate_submit": rateBox.submit(); break;
		case "rate_close": rateBox.endRate(); break;
		}
	}
	
	public void touchEnd (string name) {
	}
	
	void fire () {
		muzzles[weapon].showMuzzle();
		Instantiate(shellPrefab, muzzles[weapon].transform.position, aimCam.transform.rotation);
		ammo--;
		
		// The shot alerts the whole mission and sets its spawners going.
		foreach (humanScript human in activeMission.GetComponentsInChildren<humanScript>())
			human.setAlert(true);
		foreach (spawner spawn in activeMission.GetComponentsInChildren<spawner>(true))
			spawn.activate();
		
		RaycastHit hit;
		humanScript target = null;
		if (Physics.Raycast(aimCam.transform.position, aimCam.transform.forward, out hit))
			for (Transform t = hit.transform; t != null && target == null; t = t.parent)
				target = t.GetComponent<humanScript>();
		
		if (target == null) {
			scoreCountScript.killStreak = 0;
			soundHandlerScript.instance.playSound3DbyID(hit.point, soundHandlerScript.RIC);
			return;
		}
		
		// The collider's object name is the hit zone.
		string part = hit.transform.name;
		ragdoll dead = (ragdoll)Instantiate(ragdollPrefab, target.transform.position, target.transform.rotation);
		dead.init(part, target);
		Destroy(target.gameObject);
		
		if (target.AI == 0) {
			scoreCountScript.killStreak++;
			initScript.score += killScore;
			activeMission.enemyNum--;
			scoreCount.add(killScore, hit.distance * MeterMulti, target.moving, part);
			soundHandlerScript.instance.playSound3DbyID(hit.point, part == "nut" ? soundHandlerScript.NUT_SHOT : soundHandlerScript.DEAD);
			// The last enemy ends the level.
			if (activeMission.enemyNum == 0) {
				radar.clearRadar();
				rateBox.init();
			}
		}
		else {
			scoreCountScript.killStreak = 0;
			initScript.score -= penalty;
			activeMission.civilianNum--;
			scoreCount.add(-penalty, 0, false, languangePack._active.civilianKilled);
		}
	}
	
	public static void unlockAchievement (string id) {
		Social.ReportProgress(id, 100.0, (bool success) => {});
	}
}

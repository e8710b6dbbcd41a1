/*
 * Updates the score and hit-info texts after each scoring event and fades the info text out. add
 * takes one of three paths: a negative num shows a red penalty, a negative dist shows info as
 * green text, and otherwise info is a hit part name that is counted, turned into localized text
 * and given distance, moving-target, record and streak notes. add restarts the counters that
 * Update uses to fade the text over its last 50 frames.
 */
using UnityEngine;

public class scoreCountScript : MonoBehaviour {

	/// <summary>
	/// Static and reset to 0 in Start; this class reads it for streak text and achievements but
	/// never changes it.
	/// </summary>
	public static int killStreak = 0;
	
	// Use this for initialization
	void Start () {
		killStreak = 0;
		
		scoreText.text = initScript.score.ToString();
		infoText.text = string.Empty;
	}
	
	private bool isBest;
		
	public void add (int num, float dist, bool moving, string info) {
		
		if( num < 0 )
		{
			infoText.text = info + " " + num;
			infoText.color = Color.red;	
		}
		else if(dist < 0)
		{
			infoText.text = info;
			infoText.color = Color.green;	
		}
		else
		{
			switch( info )
			{
			case "left_shin":
			case "right_shin":
			case "left_thigh":
			case "right_thigh":
				initScript.legShot++;
				
				if(initScript.legShot == 10)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_LEG_SHOT_10");
				}
				else if(initScript.legShot == 100)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_LEG_SHOT_100");
				}
				
				info = languangePack._active.getText(languangePack.LEG);
				
				break;
			case "left_forearm":
			case "right_forearm":			
			case "left_bicep":
			case "right_bicep":			
				initScript.armShot++;
				
				if(initScript.armShot == 10)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_ARM_SHOT_10");
				}
				else if(initScript.armShot == 100)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_ARM_SHOT_100");
				}
				
				info = languangePack._active.getText(languangePack.ARM);
				
				break;
			// Hits on "spine1" and "nut" show the head label but increase no hit counter.
			case "spine1":
			case "nut":			
				info = languangePack._active.getText(languangePack.HEAD);
				break;
			case "head":
				initScript.headShot++;

				if(initScript.headShot == 10)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_HEAD_SHOT_10");
				}
				else if(initScript.headShot == 100)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_HEAD_SHOT_100");
				}
				
				info = languangePack._active.getText(languangePack.HEAD);
				
				break;
			default:
				
				initScript.bodyShot++;
				
				if(initScript.bodyShot == 10)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_BODY_SHOT_10");
				}
				else if(initScript.bodyShot == 100)
				{
					Main.unlockAchievement("ACHIEVEMENT_ID_BODY_SHOT_100");
				}
				
				info = languangePack._active.getText(languangePack.BODY);
				
				break;
				
			}
			
			string bonus = string.Empty;
			
			if(moving)
				bonus = bonus + languangePack._active.getText(languangePack.MOVING_TARGET) + " ";
			
			// A kill longer than the saved best stores the new record and starts the transition
			// music, which Update ends when the text begins to fade.
			if( initScript.bestRecord < dist )
			{
				info = info + "\n" + languangePack._active.newRecord;
				
				isBest = true;
				
				soundHandlerScript.instance.initTransition();
				
				initScript.bestRecord = dist;
				
				if(killStreak > 1)
				{
					info = info + "+ " + languangePack._active.killStreak + " x" + killStreak;
				}
			}
			else if(killStreak > 1)
			{
				info = info + "\n" + languangePack._active.killStreak + " x" + killStreak;
			}
			
			// Streak achievements fire only when the streak is exactly 5, 10 or 25.
			switch(killStreak)
			{
			case 5:
				Main.unlockAchievement("ACHIEVEMENT_ID_KILL_STREAK_5");
				break;
			case 10:
				Main.unlockAchievement("ACHIEVEMENT_ID_KILL_STREAK_10");
				break;
			case 25:
				Main.unlockAchievement("ACHIEVEMENT_ID_KILL_STREAK_25");
				break;
			}
			
			
			// These are separate ifs, so a 110 m kill unlocks all three distance achievements.
			if(dist >= 51)
			{
				Main.unlockAchievement("ACHIEVEMENT_ID_DISTANCE_51");
			}
			if(dist >= 81)
			{
				Main.unlockAchievement("ACHIEVEMENT_ID_DISTANCE_81");
			}
			if(dist >= 101)
			{
				Main.unlockAchievement("ACHIEVEMENT_ID_DISTANCE_101");
			}
			
			// Truncates the distance, so 80.9 is shown as 80 m.
			int toShow = (int)dist;
			
			bonus = bonus + toShow.ToString() + " m " + info;
			
			infoText.text = bonus;
			infoText.color = Color.white;
		}
		
		timer = 0;
			
		scoreText.text = initScript.score.ToString();
			
		// The text is shown for 350 frames, and the last 50 fade alpha toward 0; e.g. a
		// fadeCounter of 25 gives alpha 0.5.
		fadeCounter = 350;
	}
		
	private float timer;
	private float fadeCounter;
	// Update is called once per frame
	void Update () {
		
		
		// timer stops at 51 and is reset by add; the fade only applies once timer is past 25.
		if(timer <= 50)
			timer++;
		
		if(fadeCounter > 0)
		{
			fadeCounter--;
			
			if(fadeCounter < 50)
			{
				// Ends the record music once, when the fade begins.
				if(isBest)
				{
					soundHandlerScript.instance.endTransition();
					isBest = false;
				}

				
				if(timer > 25 )
				{
					Color newColor = infoText.color;
					newColor.a = fadeCounter/50;
					
					infoText.color = newColor;
				}
			}
		}
		
		
	}
	
	public GUIText scoreText;
	public GUIText infoText;
}

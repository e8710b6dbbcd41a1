/*
 * Drives a rate-the-game panel where the player picks 1 to 5 stars and then presses one button
 * repeatedly, with state deciding what each press does. One to four stars lead to a feedback email
 * and then a close prompt; five stars show a store prompt, then open the store listing, then show
 * a close prompt. The last press calls endRate, which moves on to the next level and hides the
 * panel. needRate is static and is cleared after feedback or a store visit, after which init skips
 * the panel by sending rate_close to Main.
 */
using UnityEngine;

public class rateBoxHandler : MonoBehaviour {

	// Variables
			const int EMAIL_US = 0;
		/// <summary>
		/// Each submit press moves EMAIL_US or GOOGLE_PLAY to CLOSE_PANEL, and moves SUBMIT_GOOGLE
		/// to GOOGLE_PLAY.
		/// </summary>
		const int SUBMIT_GOOGLE = 1;
		const int CLOSE_PANEL = 2;
		const int GOOGLE_PLAY = 3;
		
		/// <summary>
		/// Cleared just before initScript.saveData is called in submit; once it is false, init
		/// bypasses the panel.
		/// </summary>
		public static bool needRate = true;
		
		public GameObject star1;
		public GameObject star2;
		public GameObject star3;
		public GameObject star4;
		public GameObject star5;
		
		public GameObject rateButton;
		public GameObject submitStar;
		public GameObject rateGooglePlay;
		public GameObject closePrompt;
		
		private int state;
		public string email = "support@studio.example";

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Clears stars and panels and shows only the star picker; the rate button stays hidden until a
	/// star is chosen.
	/// </summary>
	public void init () {
		
		if (needRate)
		{
			hideStar();
			
			hidePanels();
			
			this.gameObject.SetActive(true);
			
			rateButton.SetActive(false);
			
			submitStar.SetActive(true);
		}
		else
		{
			Main.instance.touchBegan("rate_close");
		}
		
		
	}
	
	public void submitStar1 () {
		
		hideStar();
		
		star1.SetActive(true);
		
		rateButton.SetActive(true);
		
		state = EMAIL_US;
	}
	
	public void submitStar2 () {
		
		hideStar();

	
		star1.SetActive(true);
		star2.SetActive(true);
		
		
		rateButton.SetActive(true);
		
		state = EMAIL_US;
	}
	
	public void submitStar3 () {
		
		hideStar();

	
		star1.SetActive(true);
		star2.SetActive(true);
		star3.SetActive(true);
		
		rateButton.SetActive(true);
		
		state = EMAIL_US;
	}
	
	public void submitStar4 () {
		
		hideStar();

		
		star1.SetActive(true);
		star2.SetActive(true);
		star3.SetActive(true);
		star4.SetActive(true);
		
		rateButton.SetActive(true);
		
		state = EMAIL_US;
	}
	
	/// <summary>
	/// Unlike the lower ratings, this does not clear the stars first, but it turns all five on
	/// anyway.
	/// </summary>
	public void submitStar5 () {
		
		star1.SetActive(true);
		star2.SetActive(true);
		star3.SetActive(true);
		star4.SetActive(true);
		star5.SetActive(true);
		
		rateButton.SetActive(true);
		
		state = SUBMIT_GOOGLE;
	}
	
	/// <summary>
	/// hidePanels runs first, so after the switch only the panel that the new state needs is
	/// visible.
	/// </summary>
	public void submit () {
		hidePanels();
		
		switch(state)
		{
		case EMAIL_US :
			
			SendEmail();
			
			state = CLOSE_PANEL;
			
			
			
			closePrompt.SetActive(true);
			
			needRate = false;
			
			
			initScript.saveData();
			
			break;
		
		case SUBMIT_GOOGLE : 
			
		
			rateGooglePlay.SetActive(true);
			
			state = GOOGLE_PLAY;
			
			break;
			
		case GOOGLE_PLAY :
		
			state = CLOSE_PANEL;
			
			// The ratings manager is asked to rate before the store page opens, and only then is
			// rating marked done.
			AVRatingsManager.Manager.AskToRate();
		
			Application.OpenURL("market://details?id=com.example.snipershooter3d");
			
			needRate = false;
			
			initScript.saveData();
			
			closePrompt.SetActive(true);
			
			break;
		
		// This press comes after the close prompt is shown and ends the flow.
		case CLOSE_PANEL:

			endRate ();
			
			break;
		}
		
		
			
	}
	
	public void endRate () {
		
		// Moves to the next level through Main, saves, then hides this panel.
		Main.instance.completeNormal.getNextLevel();
		
		initScript.saveData();
		
		this.gameObject.SetActive(false);
			
			
	}
	
	private void hidePanels()
	{
		submitStar.SetActive(false);
		
		closePrompt.SetActive(false);
		
		rateGooglePlay.SetActive(false);
	}
	
	private void hideStar()
	{
		star1.SetActive(false);
		star2.SetActive(false);
		star3.SetActive(false);
		star4.SetActive(false);
		star5.SetActive(false);
	}
	
	
	void SendEmail()
    {
		//create the mailto link
    	string subj = languangePack._active.rateEmailSubject;
		string body = languangePack._active.rateEmailBody;
		
		
		// Tags the subject with the platform, e.g. the localized subject plus " (Android)".
		if(Application.platform == RuntimePlatform.Android)
		{
			subj = subj + " (Android)";
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			subj = subj + " (IOS)";
		}
		else if(Application.platform == RuntimePlatform.WP8Player)
		{
			subj = subj + " (WP)";
		}
		else
		{
			subj = subj + " (Other)";
		}
		
		// Adds device details below a divider, so feedback arrives with model, type, unique ID,
		// graphics, OS and accelerometer support.
		body = body + "\n\n=============================";
		body = body + "\nModel: " + SystemInfo.deviceModel;
		body = body + "\nType: " + SystemInfo.deviceType;
		body = body + "\nUID: " + SystemInfo.deviceUniqueIdentifier;
		body = body + "\nGraphics: [" + SystemInfo.graphicsDeviceName +  "] ["  +  SystemInfo.graphicsDeviceVersion +  "] ["  +  SystemInfo.graphicsDeviceVendor + "]";
		body = body + "\nOS: " + SystemInfo.operatingSystem;
		body = body + "\nAccelerometer: " +  SystemInfo.supportsAccelerometer.ToString();
		
		Debug.Log("result " + body);
		
       	Application.OpenURL("mailto:" + email + "?subject=" + MyEscapeURL(subj) + "&body=" + MyEscapeURL(body));
    }
 
	private string MyEscapeURL (string url)
    {
		return WWW.EscapeURL(url).Replace("+","%20");
    }
	
}

/*
 * Holds one language's interface strings as public fields with English defaults, and maps the
 * integer text ids below onto them. Callers use getText, which fetches the raw string through
 * getTextDefault and then formats it by langShort: RU and TH get a trailing period, and every
 * other code is uppercased. Fields with no id, such as hostageSaved or shareText, can only be read
 * directly. _active is a static slot for the pack in use, and nothing here assigns it.
 */
using UnityEngine;

public class languangePack : MonoBehaviour {
	/// <summary>
	/// EMPTY has no case in getTextDefault, so for an uppercasing language getText(EMPTY) yields
	/// "&lt;UNKNOWN&gt; -1".
	/// </summary>
	public const int EMPTY = -1;
	/// <summary>
	/// Ids run without gaps from 0 to 122, and each one is a case label in getTextDefault, where C#
	/// rejects duplicate values at compile time. A new id therefore needs a fresh value and a
	/// matching case, or it falls through to the unknown text.
	/// </summary>
	public const int START_GAME = 0;
	public const int JOYSTICK = 1;
	public const int ACCELEROMETER = 2;
	public const int AMMO = 3;
	public const int SCORE = 4;
	/// <summary>
	/// RElOADING maps to the reloading field; RELOAD at 11 maps to Reload, which is a different
	/// string.
	/// </summary>
	public const int RElOADING = 5;
	public const int MOVING_TARGET = 6;
	public const int HEAD = 7;
	public const int BODY = 8;
	public const int LEG = 9;
	public const int ARM = 10;
	public const int RELOAD = 11;
	public const int FIRE = 12;
	public const int ZOOM = 13;
	public const int AIM = 14;
	public const int NO_AIM = 15;
	public const int SWAP_WEAPON = 16;
	public const int SKIP = 17;
	public const int HEALTH = 18;
	public const int SETTINGS = 19;
	public const int ON = 20;
	public const int OFF = 21;
	public const int NORMAL = 22;
	public const int SIMPLIFIER = 23;
	public const int DELUXE = 24;
	/// <summary>
	/// The three mode price ids return NormalPrice, SimplifierPrice and deluxePrice. Their
	/// purchased counterparts are the separate ids SIMPLIFIER_PURCHASED and DELUXE_PURCHASED near
	/// the end.
	/// </summary>
	public const int NORMAL_PRICE = 25;
	public const int SIMPLIFIER_PRICE = 26;
	public const int DELUXE_PRICE = 27;
	public const int NORMAL_DESC = 28;
	public const int SIMPLIFIER_DESC = 29;
	public const int DELUXE_DESC = 30;
	public const int PLAY_NOW = 31;
	public const int BUY_PLAY_NOW = 32;
	public const int REVIVE = 33;
	public const int WATCH_VIDEO = 34;
	public const int USE = 35;
	/// <summary>
	/// Each weapon has title, description and price ids. All weapons except the standard sniper
	/// also have a purchased id, which returns "You already own this" by default.
	/// </summary>
	public const int SNIPER_NORMAL_TITLE = 36;
	public const int SNIPER_NORMAL_DESC = 37;
	public const int SNIPER_NORMAL_PRICE = 38;
	public const int SNIPER_SUPER_TITLE = 39;
	public const int SNIPER_SUPER_DESC = 40;
	public const int SNIPER_SUPER_PRICE = 41;
	public const int SNIPER_SUPER_PURCHASED = 42;
	public const int ASSAULT_NORMAL_TITLE = 43;
	public const int ASSAULT_NORMAL_DESC = 44;
	public const int ASSAULT_NORMAL_PRICE = 45;
	public const int ASSAULT_NORMAL_PURCHASED = 46;
	public const int ASSAULT_SUPER_TITLE = 47;
	public const int ASSAULT_SUPER_DESC = 48;
	public const int ASSAULT_SUPER_PRICE = 49;
	public const int ASSAULT_SUPER_PURCHASED = 50;
	/// <summary>
	/// startFrom defaults to a two-line string ending in "Level " with a trailing space, so a
	/// number appended after getText reads like "LEVEL 5".
	/// </summary>
	public const int BACK = 51;
	public const int START_FROM = 52;
	public const int LANGUANGES = 53;
	
	/// <summary>
	/// Each gem pack has a title, description and price id. The three paid price strings default to
	/// "Buy now for " with a trailing space, so any text appended follows that space.
	/// </summary>
	public const int GEMS_200_TITLE = 54;
	public const int GEMS_200_DESC = 55;
	public const int GEMS_200_PRICE = 56;
	
	public const int GEMS_50_TITLE = 57;
	public const int GEMS_50_DESC = 58;
	public const int GEMS_50_PRICE = 59;
	
	public const int GEMS_20_TITLE = 60;
	public const int GEMS_20_DESC = 61;
	public const int GEMS_20_PRICE = 62;
	
	public const int GEMS_FREE_TITLE = 63;
	public const int GEMS_FREE_DESC = 64;
	public const int GEMS_FREE_PRICE = 65;
	
	public const int RESUME_GAME = 66;
	public const int QUIT_GAME = 67;
	public const int GAME_PAUSED = 68;
	/// <summary>
	/// CALIBRATE through CALIBRATING map to calibrate, recalibrate, confirm and calibrating. The
	/// tilt set-up prompts are a separate block starting at TILT_LEFT.
	/// </summary>
	public const int CALIBRATE = 69;
	public const int RECALIBRATE = 70;
	public const int CONFIRM = 71;
	public const int CALIBRATING = 72;
	public const int ONLY = 73;
	public const int BUY_NOW = 74;
	public const int FREE = 75;
	
	public const int RETRY = 76;
	
	public const int TUTORIAL_TITLE = 77;
	public const int TUTORIAL_DESC = 78;
	public const int NO_THANKS = 79;
	public const int I_DONT_MIND = 80;
	public const int NEXT_LEVEL = 81;
	public const int LEVEL_COMPLETED = 82;
	public const int RESULT_DESC = 83;
	public const int CONTINUE = 84;
	public const int EXIT_GAME = 85;
	/// <summary>
	/// TILT_LEFT to TILT_DOWN, INVERT_Y and the two CALIBRATION ids are the tilt set-up texts.
	/// INVERT_Y returns the string field invertY, which is unrelated to the int
	/// joystickScript.invertY.
	/// </summary>
	public const int TILT_LEFT = 86;
	public const int TILT_RIGHT = 87;
	public const int TILT_UP = 88;
	public const int TILT_DOWN = 89;
	public const int INVERT_Y = 90;
	public const int CALIBRATION_DONE = 91;
	public const int CALIBRATION_INIT = 92;
	public const int CONTROL = 93;
	/// <summary>
	/// SENSITIVITY_HI returns sensitivityHigh and SENSITIVITY_LO returns sensitivityLow. The ids
	/// run from high to low, while the field declarations run from low to high.
	/// </summary>
	public const int SENSITIVITY_HI = 94;
	public const int SENSITIVITY_NORMAL = 95;
	public const int SENSITIVITY_LO = 96;
	public const int TAP_SPOTTER = 97;
	public const int TUTORIAL_SPOTTER = 98;
	public const int TUTORIAL_ZOOM_1 = 99;
	public const int TUTORIAL_ZOOM_2 = 100;
	public const int TUTORIAL_SWITCH_1 = 101;
	public const int TUTORIAL_SWITCH_2 = 102;
	public const int TAP_HERE = 103;
	/// <summary>
	/// These two ids return SimplifierPurchasedPrice and deluxePurchasedPrice, both "purchased" by
	/// default; getText's uppercasing turns that into "PURCHASED".
	/// </summary>
	public const int SIMPLIFIER_PURCHASED = 104;
	public const int DELUXE_PURCHASED = 105;
	public const int MODES = 106;
	public const int WEAPONS = 107;
	public const int QUIT_GAME_TITLE = 108;
	public const int YES = 109;
	public const int NO = 110;
	public const int THANKS = 111;
	public const int GOOGLE_RATE = 112;
	public const int TITLE_RATE = 113;
	public const int RATE_SUBMIT = 114;
	public const int RATE_EMAIL_SUBJECT = 115;
	public const int RATE_EMAIL_BODY = 116;
	public const int RATE_CLOSE_PROMPT = 117;
	public const int START_FROM_TUTORIAL = 118;
	/// <summary>
	/// NUT is numbered 119 even though its case sits between BODY and LEG. The order of cases in a
	/// switch does not matter, only their values.
	/// </summary>
	public const int NUT = 119;
	public const int KILLSTREAK = 120;
	public const int NEW_RECORD = 121;
	public const int SHARE = 122;
	
	/// <summary>
	/// This is static, so one value is shared by all instances; it is never assigned in this class
	/// and stays null until set.
	/// </summary>
	public static languangePack _active;
	public string langPack = "English";
	/// <summary>
	/// Only langShort controls getText's formatting, and it is matched case-sensitively, so "ru"
	/// would be uppercased instead of getting a period.
	/// </summary>
	public string langShort = "EN";
	public Texture flag;
	
	/// <summary>
	/// Unity serializes these public fields, so values saved on a component in a scene or prefab
	/// replace these initializers. The initializers apply only where nothing was saved.
	/// </summary>
	public string startGame = "Play", back = "Back", startFrom = "Start from\nLevel ", startFromTutorial = "Start from\nTutorial";
	/// <summary>
	/// Several values contain newline characters. Uppercasing keeps them, and for RU and TH the
	/// period lands after the last line. Fields are tied to ids only in getTextDefault, so renaming
	/// a field means updating its case there.
	/// </summary>
	public string joystick = "Swipe", accelerometer = "Accelerometer", ammo = "Ammo", score = "Score", reloading = "Reloading...", movingTarget = "Moving target", head = "Head", body = "Body", nut="Nut", leg = "Leg", Arm = "Arm", Reload = "RELOAD", Fire = "FIRE", Zoom = "ZOOM", Aim = "AIM", NO_Aim="EXIT AIM", SwapWeapon = "SWAP WEAPON", Skip = "Skip", Health = "Health", Settings = "Settings", On = "On", Off = "Off", Normal = "Normal", Simplifier = "Simplifier", Deluxe = "Deluxe", NormalPrice = "Free", SimplifierPrice = "30 Gems", deluxePrice = "200 Gems", SimplifierPurchasedPrice = "purchased", deluxePurchasedPrice = "purchased", NormalDesc = "-Play with a\nstandard weapon\n-upgrade if needed", SimplifierDesc = "-More health", deluxeDesc = "-Unlocks all weapons\n-More health\n-remove adverts", playNow = "Play Now!", BuyPlayNow = "Buy & play now!", revive = "Revive Health", watchVideo = "Watch\nVideo", Use = "Use", sniperNormalName = "Standard Sniper Rifle", sniperNormalDesc = "-Medium damage\n-Up to 8x zoom\n-Single fire", sniperNormalPrice = "Free - You already own this", sniperSuperName = "Super Sniper Rifle", sniperSuperDesc = "-High damage\n-Up to 16x zoom\n-Single fire", sniperSuperPrice = "Buy now for 30 Gems", sniperSuperPurchased = "You already own this", assaultNormalName = "Awesome Assault Rifle", assaultNormalDesc = "-High fire rate\n-Iron sight\n-Automatic fire", assaultNormalPrice = "Buy now for 20 Gems", assaultNormalPurchased = "You already own this", assaultSuperName = "Mega Assault Rifle", assaultSuperDesc = "-High fire rate\n-Holographic scope\n-Automatic fire", assaultSuperPrice = "Buy now for 50 Gems", assaultSuperPurchased = "You already own this", languanges = "Languange", gems_200_title = "200 Gems", gems_200_desc = "200 Gems + 50% FREE! = 300 Gems", gems_200_price = "Buy now for ", gems_50_title = "50 Gems", gems_50_desc = "50 Gems + 20% FREE! = 60 Gems", gems_50_price = "Buy now for ", gems_20_title = "20 Gems", gems_20_desc = "", gems_20_price = "Buy now for ", gems_free_title = "FREE Gems!", gems_free_desc = "", gems_free_price = "Claim free gem!", resumeGame = "Resume Game", quitGame = "Quit Game", gamePaused = "Game Paused", calibrate = "Calibrate", recalibrate = "Recalibrate", confirm = "Confirm", calibrating = "Calibrating", free = "Free", buyNow = "Buy Now", only = "Only", retry = "Retry", tutorialTitle = "Congratulations, you\npassed sniper training", tutorialDesc = "Please watch a short\nadvert to help support\nour game", noThanks = "No\nThanks", iDontMind = "I Don't\nMind", nextLevel = "Next Level", levelCompleted = "Level\nComplete", resultDesc = "Head shots\nBody shots\nLimb Shots\nTotal Time\nAccuracy\nBest Distance", continueGame = "Revive", exitGame = "Exit\nGame",
		tiltLeft = "Tilt left", tiltRight = "Tilt right", tiltUp = "Tilt up", tiltDown = "Tilt down", invertY = "Invert Y", calibrationDone = "Done", calibrationInit = "Tap to set", control = "Control", sensitivityLow = "Sensitivity\nLow", sensitivityNormal = "Sensitivity\nNormal", sensitivityHigh = "Sensitivity\nHigh", tapSpotter = "Tap for\nSpotter", spotterTutorial = "Tap to use your spotter\nand see enemy troops", zoom1Tutorial = "Tap to use scope", zoom2Tutorial = "Tap to zoom again", switch1Tutorial = "Tap here to switch weapons\nuse handgun & assault rifle.\nat close range", switch2Tutorial = "Tap once more", tapHere = "Tap here", modes = "Modes", weapons = "Weapons", quitGameTitle = "Exit Game\nAre You sure", yes = "Yes", no = "No", thanks = "Thanks", googleRate = "Can you also rate\non Google Play", titleRate = "How much do you like this app?", rateSubmit = "Rate", rateEmailSubject = "3D Sniper Shooter feedbacks", rateEmailBody = "", rateClosePrompt = "Thank you!\nFor rating our game";
	
	/// <summary>
	/// Of these fields only killStreak, newRecord and share have ids, so getText can never return
	/// hostageSaved, hostageKilled, civilianKilled, random or shareText.
	/// </summary>
	public string killStreak = "KillStreak", newRecord = "NEW RECORD!", hostageSaved = "hostage saved", hostageKilled = "Hostage killed", civilianKilled = "Civilian killed", random = "Random", share = "Share", shareText = "Play sniper shooter at games.example";
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Example: with langShort "EN", getText(SCORE) returns "SCORE"; with "RU" it returns the score
	/// field plus a period, such as "Score." for the default. ToUpper follows the current culture,
	/// so results can differ between device locales.
	/// </summary>
	public string getText(int id) {
		switch (langShort) {
			case "RU":
			case "TH":
				// If a field holds null, this concatenation returns just ".", while the
				// uppercasing branch below would throw a NullReferenceException.
				return getTextDefault(id) + ".";
			default:
				return getTextDefault(id).ToUpper();
		}
	}
	
	/// <summary>
	/// Returns the field for the id unchanged and without formatting; callers that want the
	/// language's formatting use getText.
	/// </summary>
	public string getTextDefault(int id) {
		switch (id) {
			case START_GAME: return startGame;
			case JOYSTICK: return joystick;
			case ACCELEROMETER: return accelerometer;
			case AMMO: return ammo;
			case SCORE: return score;
			case RElOADING: return reloading;
			case MOVING_TARGET: return movingTarget;
			case HEAD: return head;
			case BODY: return body;
			case NUT: return nut;
			case LEG: return leg;
			case ARM: return Arm;
			case RELOAD: return Reload;
			case FIRE: return Fire;
			case AIM: return Aim;
			case ZOOM: return Zoom;
			case NO_AIM: return NO_Aim;
			case SWAP_WEAPON: return SwapWeapon;
			case SKIP: return Skip;
			case HEALTH: return Health;
			case SETTINGS: return Settings;
			case ON: return On;
			case OFF: return Off;
			case NORMAL: return Normal;
			case SIMPLIFIER: return Simplifier;
			case DELUXE: return Deluxe;
			case NORMAL_PRICE: return NormalPrice;
			case SIMPLIFIER_PRICE: return SimplifierPrice;
			case DELUXE_PRICE: return deluxePrice;
			case NORMAL_DESC: return NormalDesc;
			case SIMPLIFIER_DESC: return SimplifierDesc;
			case DELUXE_DESC: return deluxeDesc;
			case PLAY_NOW: return playNow;
			case BUY_PLAY_NOW: return BuyPlayNow;
			case REVIVE: return revive;
			case WATCH_VIDEO: return watchVideo;
			case USE: return Use;
			case SNIPER_NORMAL_TITLE: return sniperNormalName;
			case SNIPER_NORMAL_DESC: return sniperNormalDesc;
			case SNIPER_NORMAL_PRICE: return sniperNormalPrice;
			case SNIPER_SUPER_TITLE: return sniperSuperName;
			case SNIPER_SUPER_DESC: return sniperSuperDesc;
			case SNIPER_SUPER_PRICE: return sniperSuperPrice;
			case SNIPER_SUPER_PURCHASED: return sniperSuperPurchased;
			case ASSAULT_NORMAL_TITLE: return assaultNormalName;
			case ASSAULT_NORMAL_DESC: return assaultNormalDesc;
			case ASSAULT_NORMAL_PRICE: return assaultNormalPrice;
			case ASSAULT_NORMAL_PURCHASED: return assaultNormalPurchased;
			case ASSAULT_SUPER_TITLE: return assaultSuperName;
			case ASSAULT_SUPER_DESC: return assaultSuperDesc;
			case ASSAULT_SUPER_PRICE: return assaultSuperPrice;
			case ASSAULT_SUPER_PURCHASED: return assaultSuperPurchased;
			case BACK: return back;
			case START_FROM: return startFrom;
			case LANGUANGES: return languanges;
			case GEMS_200_DESC: return gems_200_desc;
			case GEMS_200_PRICE: return gems_200_price;
			case GEMS_200_TITLE: return gems_200_title;
			case GEMS_50_DESC: return gems_50_desc;
			case GEMS_50_PRICE: return gems_50_price;
			case GEMS_50_TITLE: return gems_50_title;
			case GEMS_20_DESC: return gems_20_desc;
			case GEMS_20_PRICE: return gems_20_price;
			case GEMS_20_TITLE: return gems_20_title;
			case GEMS_FREE_DESC: return gems_free_desc;
			case GEMS_FREE_PRICE: return gems_free_price;
			case GEMS_FREE_TITLE: return gems_free_title;
			case RESUME_GAME: return resumeGame;
			case QUIT_GAME: return quitGame;
			case GAME_PAUSED: return gamePaused;
			case CALIBRATE: return calibrate;
			case RECALIBRATE: return recalibrate;
			case CONFIRM: return confirm;
			case CALIBRATING: return calibrating;
			case FREE: return free;
			case BUY_NOW: return buyNow;
			case ONLY: return only;
			case RETRY: return retry;
			case TUTORIAL_TITLE: return tutorialTitle;
			case TUTORIAL_DESC: return tutorialDesc;
			case NO_THANKS: return noThanks;
			case I_DONT_MIND: return iDontMind;
			case NEXT_LEVEL: return nextLevel;
			case LEVEL_COMPLETED: return levelCompleted;
			case RESULT_DESC: return resultDesc;
			case CONTINUE: return continueGame;
			case EXIT_GAME: return exitGame;
			case TILT_LEFT: return tiltLeft;
			case TILT_RIGHT: return tiltRight;
			case TILT_UP: return tiltUp;
			case TILT_DOWN: return tiltDown;
			case INVERT_Y: return invertY;
			case CALIBRATION_DONE: return calibrationDone;
			case CALIBRATION_INIT: return calibrationInit;
			case CONTROL: return control;
			case SENSITIVITY_HI: return sensitivityHigh;
			case SENSITIVITY_NORMAL: return sensitivityNormal;
			case SENSITIVITY_LO: return sensitivityLow;
			case TAP_SPOTTER: return tapSpotter;
			case TUTORIAL_SPOTTER: return spotterTutorial;
			case TUTORIAL_ZOOM_1: return zoom1Tutorial;
			case TUTORIAL_ZOOM_2: return zoom2Tutorial;
			case TUTORIAL_SWITCH_1: return switch1Tutorial;
			case TUTORIAL_SWITCH_2: return switch2Tutorial;
			case TAP_HERE: return tapHere;
			case SIMPLIFIER_PURCHASED: return SimplifierPurchasedPrice;
			case DELUXE_PURCHASED: return deluxePurchasedPrice;
			case MODES: return modes;
			case WEAPONS: return weapons;
			case QUIT_GAME_TITLE: return quitGameTitle;
			case YES: return yes;
			case NO: return no;
			case THANKS: return thanks;
			case GOOGLE_RATE: return googleRate;
			case TITLE_RATE: return titleRate;
			case RATE_SUBMIT: return rateSubmit;
			case RATE_EMAIL_SUBJECT: return rateEmailSubject;
			case RATE_EMAIL_BODY: return rateEmailBody;
			case RATE_CLOSE_PROMPT: return rateClosePrompt;
			case START_FROM_TUTORIAL: return startFromTutorial;
			case KILLSTREAK: return killStreak;
			case NEW_RECORD: return newRecord;
			case SHARE: return share;
			// Unknown ids return a visible marker rather than null or an exception. For example,
			// 500 gives "<unknown> 500", which getText then formats like any other text.
			default: return "<unknown> " + id.ToString();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}

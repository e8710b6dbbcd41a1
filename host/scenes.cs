// Host example: the objects that the game's scene files would hold, made and wired as Unity would
// load them: 0 menu, 1 loading, 2 game. Textures, sprites, fonts and clips are blank named
// placeholders; prefabs are kept out of the scene until instantiated.
using UnityEngine;

/// <summary>
/// Each load builds its scene afresh. EngineHost is in its building state while build runs, so no
/// Awake runs until build returns, and every field wired here is set before any script's Awake
/// reads it. For example, Main's Awake reads missions, which are assigned long after main is made.
/// </summary>
public static class scenes {

	/// <summary>
	/// Any level other than 0 and 1 builds the game scene.
	/// </summary>
	public static void build (int level) {
		if (level == 0) menu();
		else if (level == 1) obj("loading", null, 0f, 0f).AddComponent<loadingScreenScript>();
		else game();
	}
	
	/// <summary>
	/// The position is local to parent, or world when parent is null, and z defaults to 0; for
	/// pictures, x and y are fractions of the screen.
	/// </summary>
	static GameObject obj (string name, GameObject parent, float x, float y, float z = 0f) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}
	
	/// <summary>
	/// A blank asset carrying only its name, which is what played sounds and show print.
	/// </summary>
	static T asset<T> (string name) where T : Object, new() => new T { name = name };
	
	/// <summary>
	/// Every text starts at font size 20, with empty words unless some are given.
	/// </summary>
	static GUIText text (string name, GameObject parent, float x, float y, string words = "") {
		GUIText text = obj(name, parent, x, y).AddComponent<GUIText>();
		text.text = words;
		text.fontSize = 20;
		return text;
	}
	
	// A translated label: id -1 keeps the scene's words.
	static textScaling label (string name, GameObject parent, float x, float y, int id, string words = "") {
		textScaling label = text(name, parent, x, y, words).gameObject.AddComponent<textScaling>();
		label.defaultID = id;
		return label;
	}
	
	/// <summary>
	/// Every picture gets the same 120 by 40 pixel inset, whose corner at (-60, -20) keeps the
	/// point in its middle.
	/// </summary>
	static GUITexture picture (string name, GameObject parent, float x, float y) {
		GUITexture gui = obj(name, parent, x, y).AddComponent<GUITexture>();
		gui.pixelInset = new Rect(-60f, -20f, 120f, 40f);
		return gui;
	}
	
	// The button's object name is its command.
	static GameObject button (string name, GameObject parent, float x, float y, bool isMenu, int title, string words = "") {
		// The title is a child label at local (0, 0), named after the button plus _title, carrying
		// the title id and any fixed words.
		GUITexture gui = picture(name, parent, x, y);
		menuButton button = gui.gameObject.AddComponent<menuButton>();
		button.gui = gui;
		button.isMenu = isMenu;
		button.title = title;
		button.titleText = label(name + "_title", gui.gameObject, 0f, 0f, title, words);
		return gui.gameObject;
	}
	
	/// <summary>
	/// Sets only langShort and four strings. The EN pack made in menu sets none of them, so it
	/// keeps the class's own values.
	/// </summary>
	static languangePack pack (GameObject init, string langShort, string langPack, string startGame, string control, string languanges) {
		languangePack pack = obj(langShort, init, 0f, 0f).AddComponent<languangePack>();
		pack.langShort = langShort;
		pack.langPack = langPack;
		pack.startGame = startGame;
		pack.control = control;
		pack.languanges = languanges;
		return pack;
	}
	
	static void menu () {
		// The language packs are children of init, so they stay with it when its Awake keeps it
		// across scene loads.
		GameObject init = obj("init", null, 0f, 0f);
		initScript settings = init.AddComponent<initScript>();
		settings.fontDefault = asset<Font>("defaultFont");
		settings.fontThai = asset<Font>("thaiFont");
		// packs[0], EN, is the fallback when no saved language matches.
		settings.packs = new languangePack[] {
			obj("EN", init, 0f, 0f).AddComponent<languangePack>(),
			pack(init, "RU", "Русский", "Играть", "Управление", "Язык"),
			pack(init, "TH", "ไทย", "เล่น", "การควบคุม", "ภาษา") };
		
		MainMenuScript menu = obj("menu", null, 0f, 0f).AddComponent<MainMenuScript>();
		menu.buttonSound = menu.gameObject.AddComponent<AudioSource>();
		menu.buttonSound.clip = asset<AudioClip>("buttonClick");
		// These button names match the cases of MainMenuScript.callFunction: start_game, music,
		// sfx and control.
		button("start_game", null, .5f, .6f, true, languangePack.START_GAME);
		button("music", null, .3f, .4f, true, languangePack.EMPTY, "MUSIC");
		button("sfx", null, .5f, .4f, true, languangePack.EMPTY, "SFX");
		button("control", null, .7f, .4f, true, languangePack.CONTROL);
		// The object names prev and next are the words initScript.scrollLanguange steps on.
		foreach (string name in new string[] {"prev", "next"})
			picture(name, null, name == "prev" ? .3f : .7f, .2f).gameObject.AddComponent<languangeButtonScript>();
		label("language", null, .5f, .2f, languangePack.LANGUANGES);
	}
	
	/// <summary>
	/// Pairs of field name then object name: each even entry names a field of the owner, and the
	/// odd entry after it names the bone object. head appears twice because the field and the
	/// object share that name.
	/// </summary>
	static readonly string[] boneNames = {"leftHip", "left_thigh", "leftLeg", "left_shin", "leftShoulder", "left_bicep", "leftArm", "left_forearm", "rightHip", "right_thigh", "rightLeg", "right_shin", "rightShoulder", "right_bicep", "rightArm", "right_forearm", "spine", "spine1", "head", "head"};
	/// <summary>
	/// Local x then y for each pair of boneNames, in the same order: entries i and i + 1 place bone
	/// i / 2.
	/// </summary>
	static readonly float[] bonePlaces = {-.15f, .7f, -.15f, .3f, -.3f, 1.35f, -.35f, 1.05f, .15f, .7f, .15f, .3f, .3f, 1.35f, .35f, 1.05f, 0f, 1.2f, 0f, 1.7f};
	
	// A human's bones are its body parts, each a collider named as its hit zone; a ragdoll's have rigidbodies.
	static void bones (Component owner, bool ragdoll) {
		// i steps by two, so ten bones in all. The field is set by reflection, so the owner's type
		// needs a public field for each even name, or GetField returns null and SetValue throws.
		for (int i = 0; i < boneNames.Length; i += 2) {
			GameObject bone = obj(boneNames[i + 1], owner.gameObject, bonePlaces[i], bonePlaces[i + 1]);
			owner.GetType().GetField(boneNames[i]).SetValue(owner, bone);
			// Ragdoll bones get rigidbodies. A human's bones get box colliders, .25 tall for the
			// head pair at i == 18 and .4 for the rest; Main reads the collider's name as the hit
			// zone.
			if (ragdoll) bone.AddComponent<Rigidbody>();
			else bone.AddComponent<BoxCollider>().size = new Vector3(.25f, i == 18 ? .25f : .4f, .25f);
		}
	}
	
	// Stands on the ground, dist units from the sniper at yaw degrees.
	static GameObject place (string name, GameObject parent, float yaw, float dist) => obj(name, parent, dist * Mathf.Sin(yaw * Mathf.Deg2Rad), 0f, dist * Mathf.Cos(yaw * Mathf.Deg2Rad));
	
	/// <summary>
	/// Example: enemy2 at yaw 10 and dist 90 lands at x = 90 sin 10° ≈ 15.6 and z = 90 cos 10° ≈
	/// 88.6, local to its mission.
	/// </summary>
	static humanScript human (string name, GameObject mission, float yaw, float dist, int AI) {
		humanScript human = place(name, mission, yaw, dist).AddComponent<humanScript>();
		human.AI = AI;
		// AI 0 gets the enemy skin, and any other value gets the civilian one.
		human.gameObject.AddComponent<Renderer>().material.mainTexture = asset<Texture>(AI == 0 ? "enemySkin" : "civilianSkin");
		human.mainRoot = obj("root", human.gameObject, 0f, 0f);
		// An empty hide list keeps a mission's own people in place when alerted, since
		// humanScript's Update returns once nextPoint reaches the list's length.
		human.hidePoint = new waypoint[0];
		bones(human, false);
		// nut is a separate small collider at .9 high, and its name is the zone Main scores as a
		// nut shot.
		obj("nut", human.gameObject, 0f, .9f).AddComponent<BoxCollider>().size = new Vector3(.2f, .2f, .2f);
		return human;
	}
	
	static missionScript mission (string name) {
		missionScript mission = obj(name, null, 0f, 0f).AddComponent<missionScript>();
		// At the mission's origin this puts the sniper 1.7 up, where Main's Awake moves aimCam.
		mission.sniperPosition = obj("sniperPosition", mission.gameObject, 0f, 1.7f);
		return mission;
	}
	
	/// <summary>
	/// Both missions are built on every load; Main's Awake then keeps the one chosen by level
	/// active and switches the other off.
	/// </summary>
	static void game () {
		Main main = obj("main", null, 0f, 0f).AddComponent<Main>();
		main.aimCam = obj("aimCam", null, 0f, 0f).AddComponent<Camera>();
		picture("joystick", null, .15f, .2f).gameObject.AddComponent<joystickScript>();
		button("fire_button", null, .9f, .2f, false, languangePack.FIRE);
		button("zoom_button", null, .9f, .4f, false, languangePack.ZOOM);
		button("reload_button", null, .9f, .6f, false, languangePack.RELOAD);
		button("swap_weapon", null, .9f, .8f, false, languangePack.SWAP_WEAPON);
		
		// Index 0 is the sniper rifle and 1 the assault rifle. Both are children of aimCam, so
		// they turn with it, and only index 0 starts active.
		main.weapons = new GameObject[] {obj("sniper", main.aimCam.gameObject, .2f, -.2f, .5f), obj("assault", main.aimCam.gameObject, .2f, -.2f, .5f)};
		main.muzzles = new muzzleScript[2];
		for (int i = 0; i < 2; i++) {
			// Each flash sits .6 ahead of its weapon, and muzzles[i] belongs to weapons[i].
			GameObject flash = obj("muzzle", main.weapons[i], 0f, 0f, .6f);
			flash.AddComponent<SpriteRenderer>();
			main.muzzles[i] = flash.AddComponent<muzzleScript>();
			main.muzzles[i].muzzles = new Sprite[] {asset<Sprite>("muzzle1"), asset<Sprite>("muzzle2"), asset<Sprite>("muzzle3")};
			main.muzzles[i].center = new Vector2[] {new Vector2(0f, 0f), new Vector2(.01f, 0f), new Vector2(0f, .01f)};
		}
		main.weapons[1].SetActive(false);
		
		main.radar = obj("radar", null, .1f, .8f).AddComponent<radarScript>();
		main.radar.enemyNear = asset<Texture>("enemyNear");
		main.radar.enemyFar = asset<Texture>("enemyFar");
		main.radar.civilianNear = asset<Texture>("civilianNear");
		main.radar.civilianFar = asset<Texture>("civilianFar");
		
		main.scoreCount = obj("score", null, 0f, 0f).AddComponent<scoreCountScript>();
		main.scoreCount.scoreText = text("scoreText", main.scoreCount.gameObject, .05f, .95f);
		main.scoreCount.infoText = text("infoText", main.scoreCount.gameObject, .5f, .7f);
		sniperAimerScript scope = obj("scope", null, 0f, 0f).AddComponent<sniperAimerScript>();
		scope.distanceTxt = text("distanceText", scope.gameObject, .8f, .1f);
		scope.zoomTxt = text("zoomText", scope.gameObject, .8f, .05f);
		
		soundHandlerScript sound = obj("sound", null, 0f, 0f).AddComponent<soundHandlerScript>();
		sound.transitionMusic = obj("music", sound.gameObject, 0f, 0f).AddComponent<AudioSource>();
		sound.transitionMusic.clip = asset<AudioClip>("recordMusic");
		sound.ambienceSound = obj("ambience", sound.gameObject, 0f, 0f).AddComponent<AudioSource>();
		sound.ambienceSound.clip = asset<AudioClip>("ambience");
		sound.deployWeapon = asset<AudioClip>("deployWeapon");
		sound.nutShot = asset<AudioClip>("nutShot");
		sound.dead = new AudioClip[] {asset<AudioClip>("dead1"), asset<AudioClip>("dead2")};
		sound.rics = new AudioClip[] {asset<AudioClip>("ricochet1"), asset<AudioClip>("ricochet2")};
		// Each of these six clips gets a length of 1.
		foreach (AudioClip clip in new AudioClip[] {sound.deployWeapon, sound.nutShot, sound.dead[0], sound.dead[1], sound.rics[0], sound.rics[1]})
			clip.length = 1f;
		GameObject soundObject = obj("soundObject", null, 0f, 0f);
		sound.soundObject = soundObject.AddComponent<soundObjectScript>();
		sound.soundObject.source = soundObject.AddComponent<AudioSource>();
		// Taken out of the scene after wiring, so sound.soundObject points at a prefab that gets
		// no calls itself.
		EngineHost.MakePrefab(soundObject);
		
		// shell and ragdoll are prefabs too, and Main copies them on each shot and kill. On
		// cloning, the ragdoll's bone fields are remapped to the copy's own bones.
		main.shellPrefab = obj("shell", null, 0f, 0f).AddComponent<shellScript>();
		EngineHost.MakePrefab(main.shellPrefab.gameObject);
		main.ragdollPrefab = obj("ragdoll", null, 0f, 0f).AddComponent<ragdoll>();
		main.ragdollPrefab._renderer = main.ragdollPrefab.gameObject.AddComponent<Renderer>();
		bones(main.ragdollPrefab, true);
		EngineHost.MakePrefab(main.ragdollPrefab.gameObject);
		main.completeNormal = obj("complete", null, 0f, 0f).AddComponent<completeScript>();
		
		// The box is built whole and switched off at the end. While it is inactive, its scripts
		// are not awoken at load.
		GameObject box = obj("rateBox", null, 0f, 0f);
		main.rateBox = box.AddComponent<rateBoxHandler>();
		label("rateTitle", box, .5f, .8f, languangePack.TITLE_RATE);
		main.rateBox.submitStar = obj("starPanel", box, 0f, 0f);
		GameObject[] stars = new GameObject[5];
		// Star i + 1 sits at x = .3 + i × .1, from .3 for star1 to .7 for star5. Its picture is at
		// .65 high, with its button at .5 below it.
		for (int i = 0; i < 5; i++) {
			stars[i] = picture("star" + (i + 1), main.rateBox.submitStar, .3f + i * .1f, .65f).gameObject;
			// rate_star1 to rate_star5, rate_submit and rate_close are the names Main.touchBegan
			// routes to rateBox.
			button("rate_star" + (i + 1), main.rateBox.submitStar, .3f + i * .1f, .5f, false, languangePack.EMPTY, (i + 1).ToString());
		}
		main.rateBox.star1 = stars[0];
		main.rateBox.star2 = stars[1];
		main.rateBox.star3 = stars[2];
		main.rateBox.star4 = stars[3];
		main.rateBox.star5 = stars[4];
		main.rateBox.rateButton = button("rate_submit", box, .5f, .3f, false, languangePack.RATE_SUBMIT);
		// googlePlayPanel and closePanel share the same spot at (.5, .5).
		main.rateBox.rateGooglePlay = label("googlePlayPanel", box, .5f, .5f, languangePack.GOOGLE_RATE).gameObject;
		main.rateBox.closePrompt = label("closePanel", box, .5f, .5f, languangePack.RATE_CLOSE_PROMPT).gameObject;
		button("rate_close", box, .5f, .15f, false, languangePack.NO_THANKS);
		box.SetActive(false);
		
		missionScript first = mission("mission1");
		human("enemy1", first.gameObject, 0f, 60f, 0);
		human("enemy2", first.gameObject, 10f, 90f, 0);
		human("civilian1", first.gameObject, -10f, 40f, 1);
		// Made outside any mission and then turned into a prefab, so it runs no Start and counts
		// toward no mission until it is copied.
		humanScript rusher = human("rusher", null, 0f, 0f, 0);
		EngineHost.MakePrefab(rusher.gameObject);
		// At yaw 25 and dist 75 the spawner stands at x ≈ 31.7 and z ≈ 68.0, near its two hide
		// points.
		rushSpawner rush = place("rushSpawner", first.gameObject, 25f, 75f).AddComponent<rushSpawner>();
		rush.spawn = rusher;
		rush.numSpawn = 2;
		rush.delayMax = 30;
		rush.hidePoint = new waypoint[] {place("hide1", first.gameObject, 22f, 72f).AddComponent<waypoint>(), place("hide2", first.gameObject, 20f, 70f).AddComponent<waypoint>()};
		// Only hide1 is given a waitTick, 10 frames, for humanScript to wait there.
		rush.hidePoint[0].waitTick = 10;
		
		missionScript second = mission("mission2");
		human("enemy3", second.gameObject, 0f, 110f, 0);
		human("civilian2", second.gameObject, 5f, 50f, 1);
		main.missions = new missionScript[] {first, second};
		
		// A box 1000 wide and 100 tall, 300 ahead along z, so a forward shot that misses every
		// person still hits something and sets hit.point for the ricochet sound.
		obj("wall", null, 0f, 0f, 300f).AddComponent<BoxCollider>().size = new Vector3(1000f, 100f, 1f);
	}
}

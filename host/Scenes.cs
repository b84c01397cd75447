// The game's scenes, built in code with blank placeholder art: the named objects, child trees,
// components, prefabs and inspector fields that each scene's scripts look up.
// World layout: camera at (0,0,-10), orthographic size 5 (x in [-2.8, 2.8], y in [-5, 5]).
// Objects whose click gates compare exact positions sit under identity parents.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> {
		{ "HomePage", HomePage },
		{ "ModeScreen", ModeScreenScene },
		{ "LevelPage", LevelMap },
		{ "LevelPage_HoliDay", LevelMap },
		{ "Help", HelpScene },
		{ "GamePlay", GamePlay },
		{ "MiniGame", MiniGame },
		{ "ShopPage", ShopPage },
		{ "AboutPage", AboutPage },
		{ "MainPage", MainPage },
	};

	public static bool Has(string name) { return builders.ContainsKey(name); }

	public static void Build(string name) { builders[name](); }

	// ---- helpers ----

	static T Add<T>(GameObject go) where T : Component { return (T)Kit.AddTo(go, typeof(T)); }

	static GameObject Camera_(params Type[] extra)
	{
		GameObject go = Kit.Obj("Main Camera", null, 0, 0, typeof(Camera));
		foreach (Type t in extra) Kit.AddTo(go, t);
		go.transform.position = new Vector3(0, 0, -10);
		Camera cam = go.GetComponent<Camera>();
		cam.orthographic = true;
		cam.orthographicSize = 5;
		return go;
	}

	// A button: NGUI sprite + collider + the given scripts.
	static GameObject Button(string name, GameObject parent, float x, float y, params Type[] scripts)
	{
		GameObject go = Kit.Obj(name, parent, x, y, typeof(UISprite), typeof(BoxCollider));
		foreach (Type t in scripts) Kit.AddTo(go, t);
		return go;
	}

	static UILabel Label(string name, GameObject parent, float x, float y, string text)
	{
		GameObject go = Kit.Obj(name, parent, x, y, typeof(UILabel));
		UILabel l = go.GetComponent<UILabel>();
		l.text = text;
		return l;
	}

	// "Sound": the scene's click/effect source, muted by "sound"; child 0 a second source.
	static GameObject SoundObj()
	{
		GameObject s = Kit.Obj("Sound", null, 0, 0, typeof(AudioSource), typeof(Sound));
		Kit.Obj("Effect", s, 0, 0, typeof(AudioSource), typeof(Sound));
		return s;
	}

	static GameObject LoadingBar()
	{
		GameObject bar = Kit.Obj("LoadingBar", null, 0, -4);
		Label("Loading", bar, 0, 0, "Loading...").gameObject.SetActive(false);
		return bar;
	}

	// A prefab with a child: children of a prefab stay outside the scene.
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Kit.Prefab(name, components);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	static RuntimeAnimatorController[] Controllers(int n)
	{
		var con = new RuntimeAnimatorController[n];
		for (int i = 0; i < n; i++) con[i] = new RuntimeAnimatorController();
		return con;
	}

	static bool persistentsMade;

	// The persistent objects are the game's services, not part of any scene's buttons.
	public static readonly List<GameObject> Persistent = new List<GameObject>();

	// The persistent singletons: they come up in the first HomePage and survive loads.
	static void Persistents()
	{
		if (persistentsMade) return;
		persistentsMade = true;
		Persistent.Add(Kit.Obj("MyFB", null, 0, 0, typeof(MyFB)));
		Persistent.Add(Kit.Obj("Music", null, 0, 0, typeof(AudioSource), typeof(Music)));
		Persistent.Add(Kit.Obj("AdMobManager", null, 0, 0, typeof(AdMobManager)));
		Persistent.Add(Kit.Obj("Purchaser", null, 0, 0, typeof(Purchaser)));
		GameObject gpgs = Kit.Obj("vGPGS_Login", null, 0, 0, typeof(vGPGS_LoginScript));
		UnityEngine.Object.DontDestroyOnLoad(gpgs);
		Persistent.Add(gpgs);
	}

	// ---- HomePage ----

	static void HomePage()
	{
		Persistents();
		Camera_(typeof(CID_PID_DefaultData));
		SoundObj();
		Kit.Obj("BlackImage", null, 0, 0, typeof(UISprite)).GetComponent<UISprite>().enabled = false;

		// The menu slides down from y 2 to 0 on start, and back up on Play.
		GameObject menu = Kit.Obj("Menu", null, 0, 2);
		Kit.Obj("Logo", menu, 0, 2.5f, typeof(UISprite));
		GameObject play = Button("Play", menu, 0, 0.8f, typeof(HomePageButton_Click), typeof(UIPlaySound), typeof(UiBUttonSoundPlay));

		// These drop in to y -0.7 (the Facebook icons to -0.5).
		GameObject exit = Button("Exit", null, -2.1f, 6, typeof(HomePageButton_Click));
		GameObject shop = Button("Shop", null, -0.7f, 6, typeof(HomePageButton_Click));
		GameObject more = Button("MoreApps", null, 0.7f, 6, typeof(HomePageButton_Click));
		GameObject about = Button("About", null, 2.1f, 6, typeof(HomePageButton_Click));
		GameObject fIn = Button("FConnect", null, 0, 6, typeof(DemoScript));
		GameObject fOut = Button("FDisconnect", null, 0, 6, typeof(DemoScript));
		HomePageUIManager ui = Add<HomePageUIManager>(Kit.Obj("UIManager"));
		ui.exit = exit; ui.about = about; ui.moreapps = more; ui.shop = shop; ui.f_connect = fIn; ui.f_disconnect = fOut;

		GameObject character = Kit.Obj("Character", null, 0, -3, typeof(Animator));
		Add<mainPageCharacter>(character).buttons = new[] {
			play.GetComponent<BoxCollider>(), exit.GetComponent<BoxCollider>(), shop.GetComponent<BoxCollider>(),
			more.GetComponent<BoxCollider>(), about.GetComponent<BoxCollider>() };
		Add<ParentMain>(menu);

		GameObject fb = Kit.Obj("FbParticle", null, 0, 0, typeof(Fb_paticle));
		Kit.Obj("CoinBurst", fb, 0, 0, typeof(ParticleSystem)).SetActive(false);

		Button("SoundButton", null, 2.2f, 4.4f, typeof(SoundButton));
		Button("MusicButton", null, 1.4f, 4.4f, typeof(Music_Button));

		// Exit dialog: hidden above the screen; yes/no/rate slide to y -0.2 (their click gate).
		GameObject dlg = Kit.Obj("ExitDialogue");
		ExitDialogue_Anim anim = Add<ExitDialogue_Anim>(dlg);
		anim.diag = Kit.Obj("Diag", dlg, 0, 6, typeof(UISprite));
		anim.yes = Button("Yes", dlg, -1.2f, 6, typeof(ExitDialogueButton_Click));
		anim.no = Button("No", dlg, 0, 6, typeof(ExitDialogueButton_Click));
		anim.rateit = Button("RateIt", dlg, 1.2f, 6, typeof(ExitDialogueButton_Click));
	}

	// ---- ModeScreen ----

	static void ModeScreenScene()
	{
		Camera_();
		SoundObj();
		LoadingBar();
		// The three mode buttons slide in to x 0.
		GameObject normal = Button("NormalMode", null, -4, 1.5f, typeof(NormalMode), typeof(UIPlaySound));
		GameObject challenge = Button("ChallengeMode", null, 4, 0, typeof(ChallengeMode), typeof(UIPlaySound));
		GameObject holiday = Button("HoliDayMode", null, -4, -1.5f, typeof(HoliDayMode), typeof(UIPlaySound));
		GameObject ms = Kit.Obj("ModeScreen");
		ModeScreen m = Add<ModeScreen>(ms);
		m.NormalMode = normal; m.ChallengeMode = challenge; m.HoliDayMode = holiday;
		Animation_Mode a = Add<Animation_Mode>(ms);
		a.NormalMode = normal; a.ChallengeMode = challenge; a.HoliDayMode = holiday;
		Button("Back", null, -2.3f, 4.4f, typeof(BackButton_Mode));
	}

	// ---- LevelPage / LevelPage_HoliDay ----

	static GameObject Effect(string name)
	{
		return Kit.Prefab(name, typeof(ParticleSystem), typeof(SelfDetroy));
	}

	// A map node: collider + LoadLevel; child 0 the balloon (sprite, animator) holding the two
	// number texts, three stars and three decorations.
	static GameObject NodePrefab(int style, GameObject fx, GameObject character, GameObject glow)
	{
		GameObject node = Kit.Prefab("Node" + style, typeof(BoxCollider), typeof(LoadLevel));
		LoadLevel ll = node.GetComponent<LoadLevel>();
		ll.partilceGM = fx; ll.characterPrefab = character; ll.glowparticle = glow;
		GameObject balloon = Child(node, "Balloon", typeof(SpriteRenderer), typeof(Animator));
		Child(balloon, "Number", typeof(TextMesh));
		Child(balloon, "NumberShadow", typeof(TextMesh));
		for (int i = 1; i <= 3; i++) Child(balloon, "Star" + i, typeof(SpriteRenderer));
		for (int i = 1; i <= 3; i++) Child(balloon, "Decor" + i, typeof(SpriteRenderer));
		return node;
	}

	static void LevelMap()
	{
		bool holiday = ModeScreen.Mode == 3;
		Camera_();
		SoundObj();
		LoadingBar();
		GameObject fx = Effect("LevelParticle"), glow = Effect("GlowParticle");
		GameObject character = Kit.Prefab("FallingPoppy", typeof(SpriteRenderer), typeof(SelfDetroy));
		GameObject root = Kit.Obj("LevelPage");
		ParentLevel pl = Add<ParentLevel>(root);
		pl.gm = new GameObject[9];
		pl.spr = new Sprite[9];
		for (int i = 0; i < 9; i++) { pl.gm[i] = NodePrefab(i + 1, fx, character, glow); pl.spr[i] = Kit.Blank; }
		pl.con = Controllers(3);
		pl.MyPicPrefab = Kit.Prefab("MyPic", typeof(SpriteRenderer));

		// The scroll anchor: LevelPage eases toward it; drags move it between TopPoint and DownPoint.
		// The last node sits at local y 1195 (400 levels) or 295 (100 levels).
		verticalScroll vs = Add<verticalScroll>(Kit.Obj("Scroll"));
		vs.LevelPage = root;
		vs.TopPoint = holiday ? -293 : -1193;
		vs.DownPoint = 0;

		LevelPageCloud clouds = Add<LevelPageCloud>(Kit.Obj("Clouds"));
		clouds.character = new GameObject[3];
		for (int i = 0; i < 3; i++) clouds.character[i] = Kit.Prefab("Poppy" + (i + 1), typeof(SpriteRenderer), typeof(test));
		clouds.cloud = Kit.Prefab("Cloud", typeof(SpriteRenderer), typeof(test1));

		GameObject home = Kit.Obj("HomeButton", null, 2.2f, 4.3f, typeof(LevelPagePoppyHome));
		Button("HomeIcon", home, 0, 0, typeof(LevelPageHomeButton_Click));
		Label("HomeCount", home, 0, -0.4f, "");
		Button("Back", null, -2.3f, 4.4f, typeof(LevelLoad)).GetComponent<LevelLoad>().LevelName = "ModeScreen";
	}

	// ---- Help ----

	static void HelpScene()
	{
		Camera_();
		SoundObj();
		Help h = Add<Help>(Kit.Obj("Help"));
		h.diag = Kit.Obj("HelpDialog", null, -9.47f, -6.03f, typeof(UISprite));
		h.tap = Kit.Obj("TapToPlay", null, 0, -8, typeof(UISprite));
		h.Loading = Label("Loading", null, 0, 0, "Loading...").gameObject;
		h.Loading.GetComponent<UILabel>().enabled = false;
		h.myparticle = Effect("HelpParticle");
	}

	// ---- GamePlay ----

	static void GamePlay()
	{
		GamePlayScene.Build();
		// The device's back key in GamePlay (BackButton) opens MainPage.
		foreach (GameObject go in EngineHost.SceneObjects())
			if (go != null && go.GetComponent<BackButton>() != null) return;
		Kit.Obj("BackKey", null, 0, 0, typeof(BackButton));
	}

	// ---- MiniGame ----

	static void MiniGame()
	{
		Camera_();
		GameObject sound = SoundObj();
		PoppyHome ph = Add<PoppyHome>(Kit.Obj("PoppyHome"));
		// Rewards matched by prefab name; seven are drawn from.
		string[] rewards = { "vertnhor", "bomb", "vertical", "horizontal", "coins", "Plus", "coins" };
		ph.poppyHomeRandom = new GameObject[rewards.Length];
		for (int i = 0; i < rewards.Length; i++) ph.poppyHomeRandom[i] = Kit.Prefab(rewards[i], typeof(SpriteRenderer), typeof(gemMove), typeof(SelfDetroy));
		// Door prefabs: PoppyHome scales the picked one to 0.25, so a 4-unit collider spans one unit.
		ph.balloons = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject door = Kit.Prefab("Door" + (i + 1), typeof(BoxCollider));
			door.GetComponent<BoxCollider>().size = new Vector3(4, 4, 1);
			Child(door, "DoorSprite", typeof(SpriteRenderer));
			ph.balloons[i] = door;
		}
		ph.congratulations = Kit.Prefab("Congratulations", typeof(UILabel));
		ph.congratulations.GetComponent<UILabel>().text = "Congratulations";
		ph.timeOver = Kit.Prefab("TimeOver", typeof(UILabel));
		ph.timeOver.GetComponent<UILabel>().text = "Time Over";
		ph.animGm = Effect("DoorOpen");
		ph.ClickParticle = Effect("ClickParticle");
		ph.Glowparticle = Effect("DoorGlow");
		ph.tapGm = Kit.Obj("Taps", null, -1.8f, 4.3f);
		Label("TapCount", ph.tapGm, 0, 0, "");
		ph.timeGm = Kit.Obj("Time", null, 1.8f, 4.3f);
		Label("TimeCount", ph.timeGm, 0, 0, "");
		Button("home", null, 0, -4.3f, typeof(PoppyHomeButton));
		Kit.Obj("Board", null, 0, 10, typeof(UISprite));
		Kit.Obj("Black", null, 0, 0, typeof(UISprite)).GetComponent<UISprite>().enabled = false;
		Add<MiniGameAnimation>(Kit.Obj("Poppy", null, 0, -3.5f, typeof(Animator))).con = Controllers(3);
	}

	// ---- ShopPage ----

	static void ShopPage()
	{
		Camera_();
		SoundObj();
		// NGUI root: one local unit is one pixel (1920 px = 10 world units).
		GameObject uiRoot = Kit.Obj("UI Root");
		uiRoot.transform.localScale = new Vector3(1 / 192f, 1 / 192f, 1 / 192f);
		// Panels start above (the dialogue, the IAP panel) or below (total, Go) the screen.
		GameObject diag = Kit.Obj("Dialogue", uiRoot, 0, 1536, typeof(UISprite));
		string[] items = { "Title", "VertHori", "Bomb", "Vertical", "Horizontal" };
		for (int i = 0; i < items.Length; i++)
		{
			GameObject row = Kit.Obj(items[i], diag, 0, 300 - i * 150);
			if (i == 0) continue;
			Kit.Obj("Icon", row, -300, 0, typeof(UISprite));
			Button("Buy", row, 250, 0, typeof(ShopPageBuy_ButtonClick));
			Label("Count", row, -150, 0, "");
		}
		GameObject total = Kit.Obj("Total", uiRoot, -200, -1152, typeof(UISprite));
		Label("Coins", total, 0, 0, "");
		GameObject go = Button("Go", uiRoot, 200, -1152, typeof(ShopPageGo_ButtonCLick));
		Button("BuyCoins", uiRoot, 0, -800, typeof(ShopPageBuy_ButtonClick));
		GameObject iap = Kit.Obj("IAPBuy", uiRoot, 0, 1920, typeof(UISprite), typeof(BuyDialogue_RateClick));
		Button("NoAds", iap, 0, -300, typeof(NoAds));
		ShopPageUIManager m = Add<ShopPageUIManager>(Kit.Obj("ShopPageUIManager"));
		m.diag = diag; m.total = total; m.go = go;
	}

	// ---- AboutPage ----

	static void AboutPage()
	{
		Camera_();
		SoundObj();
		Label("Title", null, 0, 3, "Match 3 Game");
		Button("PlayMore", null, -1, -2, typeof(PlayMore));
		Button("Promotion", null, 1, -2, typeof(PromationScript));
		Button("Back", null, -2.3f, 4.4f, typeof(LevelLoad)).GetComponent<LevelLoad>().LevelName = "HomePage";
	}

	// ---- MainPage (template) ----

	static void MainPage()
	{
		Camera_();
		SoundObj();
		Kit.Obj("Header", null, 0, 4.5f, typeof(SpriteRenderer), typeof(HeaderScale));
		Kit.Obj("BackKey", null, 0, 0, typeof(BackButton));
		GameObject alert = Kit.Obj("ExitAlert", null, 6, 0, typeof(Animator), typeof(ExitAlertAnimator));
		Button("Yes", alert, -1, -0.5f, typeof(YesButton));
		Button("No", alert, 1, -0.5f, typeof(NoButton));
		Button("Play", null, 0, 0, typeof(PlayButton));
		SettingButton s = Add<SettingButton>(Button("Setting", null, 2.2f, 4.4f));
		s.settingBar = Kit.Obj("SettingBar", null, 0.5f, 1.4f, typeof(UISprite));
		s.music = Button("MusicToggle", null, 0.5f, 0.9f, typeof(Music_Button));
		s.sound = Button("SoundToggle", null, 0.5f, 0.9f, typeof(SoundButton));
		s.reset = Button("Reset", null, 0.5f, 0.9f);
		Button("Award", null, -2, -3.5f, typeof(AwardButton));
		Button("LeaderBoard", null, -1, -3.5f, typeof(LeaderBoardButton));
		Button("Cloud", null, 0, -3.5f, typeof(CloudButton));
		Button("MoreApps", null, 1, -3.5f, typeof(MoreAppsButton));
		Button("RateIt", null, 2, -3.5f, typeof(RateItButton));
	}
}

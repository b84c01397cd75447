// The GamePlay scene, built in code with blank placeholder art: the objects, child trees, prefabs and
// inspector fields that the GamePlay scripts look up (notes/gameplay.md §2).
using System;
using UnityEngine;

/// <summary>
/// Static builder with one entry point, Build, which calls the private helpers below in a fixed
/// order. The helpers create the GamePlay objects through Kit and assign them straight into the
/// game scripts' public fields. The one exception is Kit.Set, which takes the field by its name.
/// </summary>
public static class GamePlayScene
{
	// NGUI widgets sit under holders of this scale, as under NGUI's UI root: 1 local unit = 0.001 world.
	const float Ui = 0.001f;

	/// <summary>
	/// Everything is created in this one call, so every Awake and Start of the scene's scripts
	/// finds the whole tree in place by name. GamePage comes first; the other objects follow in the
	/// order of the calls below.
	/// </summary>
	public static void Build()
	{
		// GamePage first: Play.Start must run before every other Start (CheckMatch, UIManager, GoalDialogueAnim).
		GameObject page = Kit.Obj("GamePage", null, 0, 0, typeof(Play), typeof(CheckMatch), typeof(FillMatrix),
			typeof(FirstMatch), typeof(PoppyTimeAnimation), typeof(GameMatrix), typeof(Challenge_Matrix));

		// Tagged MainCamera so that Camera.main finds it; Program.ToScreen converts every tap,
		// swap and drag through Camera.main.
		GameObject cam = Kit.Obj("Main Camera", null, 0, 0, typeof(Camera));
		cam.tag = "MainCamera";
		// Placed at z = -10 so the sprites at z = 0 lie in front of it along its default forward
		// axis.
		cam.transform.position = new Vector3(0, 0, -10);
		Camera camera = cam.GetComponent<Camera>();
		camera.orthographic = true;
		// An orthographic size of 5 shows 10 world units vertically, from y = -5 to y = 5. Objects
		// placed at y = 6, such as the dialog panels, therefore start off screen.
		camera.orthographicSize = 5;

		Play play = page.GetComponent<Play>();
		// Play's prefab and particle fields are filled here. FillMatrix's spawn points and
		// CheckMatch's particle follow, before any of the UI objects are built.
		BuildPlayFields(play);
		BuildFillMatrix(page.GetComponent<FillMatrix>());
		// Kit.Set takes the field by its name as a string, as for the goal and fail dialogs' diag
		// below.
		Kit.Set(page.GetComponent<CheckMatch>(), "Myparticle", Particle("MatchParticle"));

		BuildSound();
		BuildHud();
		BuildCharacters();
		BuildPower();
		BuildGoalDialogue();
		BuildFailAlert();
		BuildLevelComplete();
		BuildLevelFailed();
		BuildGameOver();
		BuildContinue();
		BuildPause();
		BuildNotices();

		// BackButton and RetryButton are loose root objects, not children of the UI holder, so
		// Ui's scale does not apply to them.
		Kit.Obj("BackButton", null, 0, 0, typeof(BackButton));
		Kit.Obj("RetryButton", null, 0, 0, typeof(RetryButton));
	}

	// ---------------------------------------------------------------- Play's inspector fields

	static void BuildPlayFields(Play play)
	{
		// Pieces: "Balloon<k>"; the goal icons, boss, rescue and tap balloons of colour k share that name,
		// as the goal code compares GameObject names.
		GameObject[] balloon = new GameObject[81];
		// The array holds 81 prefabs, indices 0..80, named Balloon0..Balloon80 by Name. Index k is
		// the piece code the game scripts use to pick balloon[k].
		for (int k = 0; k < balloon.Length; k++)
		{
			// Board pieces (colours, specials, characters, bird, fish, shells, pearls, bird-fly) are the
			// raycast targets; bricks are fixed, bears lie under pieces and the coin flies over the board: no collider.
			GameObject b = Kit.Prefab(Name(k), typeof(SpriteRenderer), typeof(Move), typeof(TweenScale));
			// Only indices 0..68 get a collider, except 59 and 60, so 69..80 get none. Its 1×1
			// local size is scaled by the 0.55 below to 0.55 world units, smaller than the 0.7
			// tile.
			if (k <= 68 && k != 59 && k != 60) ((BoxCollider2D)Kit.AddTo(b, typeof(BoxCollider2D))).size = new Vector2(1, 1);
			// MySprite is added for 61..68 only, and BearMove for 69..78 only. 79 and 80 get
			// neither.
			if (k >= 61 && k <= 68) Kit.AddTo(b, typeof(MySprite));
			if (k >= 69 && k <= 78) Kit.AddTo(b, typeof(BearMove));
			// The pulse stays off until the game starts it. Program.Hinted reads
			// TweenScale.enabled as the hint mark, so a fresh piece shows no '!'.
			b.GetComponent<TweenScale>().enabled = false;
			// At 0.55 the piece sprite, like its collider, sits inside the 0.7 tile with a margin.
			b.transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
			balloon[k] = b;
		}
		play.balloon = balloon;

		// Ten colours for each goal-related array. Entry k of each array carries the same
		// "Balloon<k>" name as balloon[k], for the name comparisons the existing comment
		// describes.
		int n = 10;
		play.collectOrder = new GameObject[n];
		play.boss = new GameObject[n];
		play.saveBalloon = new GameObject[n];
		play.tapBalloon = new GameObject[n];
		play.collectCharacter = new GameObject[4];
		for (int k = 0; k < n; k++)
		{
			play.collectOrder[k] = Kit.Prefab(Name(k), typeof(SpriteRenderer), typeof(Move), typeof(BoxCollider2D));
			play.collectOrder[k].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
			play.boss[k] = Kit.Prefab(Name(k), typeof(SpriteRenderer), typeof(Move));
			// The goal icons' placeholder art names their colour, as the player sees it.
			Kit.AddTo(play.collectOrder[k], typeof(UILabel));
			play.collectOrder[k].GetComponent<UILabel>().text = Name(k);
			Kit.AddTo(play.boss[k], typeof(UILabel));
			play.boss[k].GetComponent<UILabel>().text = Name(k);
			// Save balloons get Move plus the test component, and no collider.
			play.saveBalloon[k] = Kit.Prefab(Name(k), typeof(SpriteRenderer), typeof(Move), typeof(test));
			// Tap balloons get a 1×1 collider at 0.55 scale, like board pieces. Program.FindForTap
			// prefers objects with an enabled BoxCollider2D, so a tap by name reaches them.
			play.tapBalloon[k] = Kit.Prefab(Name(k), typeof(SpriteRenderer), typeof(TapMove), typeof(BoxCollider2D));
			play.tapBalloon[k].GetComponent<BoxCollider2D>().size = new Vector2(1, 1);
			play.tapBalloon[k].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
		}
		// The four character goal icons take names Balloon51..Balloon54. For example, k = 0 gives
		// Name(51) = "Balloon51", sharing the name of board piece 51.
		for (int k = 0; k < 4; k++) play.collectCharacter[k] = Kit.Prefab(Name(51 + k), typeof(SpriteRenderer), typeof(Move));

		// Tiles: back[0]'s renderer bounds give the tile size, 0.7 world units.
		play.back = new GameObject[2];
		// Back0 and Back1 get the same 0.7 scale, so both tile kinds cover the same cell size.
		for (int k = 0; k < 2; k++)
		{
			play.back[k] = Kit.Prefab("Back" + k, typeof(SpriteRenderer));
			play.back[k].transform.localScale = new Vector3(0.7f, 0.7f, 1f);
		}

		play.vertiparticle = Particle("VertiParticle");
		play.horiparticle = Particle("HoriParticle");
		play.HoriVertiParticle = Particle("HoriVertiParticle");
		play.bombparticle = Particle("BombParticle");
		play.characterparticle = Particle("CharacterParticle");
		play.moveclassParticle = Particle("MoveParticle");
		play.colorBombParticle = Particle("ColorBombParticle");
		play.chingari = Particle("Chingari");
		play.blastParticle = Particle("BlastParticle");
		play.poppytimeparticle = Particle("PoppyTimeParticle");
		play.levelcompleteparticle = Particle("LevelCompleteParticle");
		play.water = Kit.Prefab("Water", typeof(SpriteRenderer));
		play.lockImage = Kit.Prefab("Lock", typeof(SpriteRenderer));
		play.nest = Kit.Prefab("Nest", typeof(SpriteRenderer));
		play.circle = Kit.Prefab("Circle", typeof(SpriteRenderer));
		play.highlightGo = Kit.Prefab("Highlight", typeof(SpriteRenderer));
		play.spark = Kit.Prefab("Spark", typeof(SpriteRenderer), typeof(PoppyMove));
		// Both sprite fields get Kit.Blank rather than a loaded sprite.
		play.timeSprite = Kit.Blank;
		play.lifeSprite = Kit.Blank;
	}

	/// <summary>
	/// For example, Name(7) returns "Balloon7"; every balloon-family prefab is named through here.
	/// </summary>
	static string Name(int k) { return "Balloon" + k; }

	// A particle effect prefab; its copies remove themselves after 3 s.
	static GameObject Particle(string name)
	{
		return Kit.Prefab(name, typeof(ParticleSystem), typeof(SelfDetroy));
	}

	/// <summary>
	/// Builds the seven spawn transforms FillMatrix reads, plus its home particle.
	/// </summary>
	static void BuildFillMatrix(FillMatrix fm)
	{
		// New pieces come out of the home below the board.
		GameObject spawn = Kit.Obj("SpawnPoints", null, 0, -3.6f);
		fm.SpawnPoint = new Transform[7];
		// The x position is -1.5 + i × 0.5, so i = 0 gives -1.5, i = 3 gives 0 and i = 6 gives
		// 1.5. The seven points are evenly spaced and centred under the board.
		for (int i = 0; i < 7; i++) fm.SpawnPoint[i] = Kit.Obj("SpawnPoint" + i, spawn, -1.5f + i * 0.5f, 0).transform;
		fm.homeparticle = Particle("HomeParticle");
	}

	// ---------------------------------------------------------------- scene objects

	static void BuildSound()
	{
		GameObject so = Kit.Obj("SoundObject", null, 0, 0, typeof(AudioSource), typeof(SoundManager), typeof(Sound));
		// Seventeen clip slots are created. Every entry is null, since no audio is loaded.
		so.GetComponent<SoundManager>().myclip = new AudioClip[17];
		// Nine children, Sound0..Sound8, each with its own AudioSource. Program.ShowSound lists
		// any muted one by these names.
		for (int i = 0; i < 9; i++) Kit.Obj("Sound" + i, so, 0, 0, typeof(AudioSource), typeof(Sound));
	}

	static void BuildHud()
	{
		GameObject ui = Kit.Obj("UI", null, 0, 0);
		// With scale 0.001, the child coordinates below are in thousandths of a world unit. For
		// example, the Moves label at local (-220, 880) lands at world (-0.22, 0.88).
		ui.transform.localScale = new Vector3(Ui, Ui, 1);

		// Moves/time/lives, four goal counters, score.
		GameObject text = Kit.Obj("GameText", ui, 0, 0, typeof(UIManager));
		// Label leaves the text empty. Program.Show skips empty labels, so Moves, the counters and
		// Score appear only once the scripts write to them.
		Label("Moves", text, -220, 880);
		// Counter1..Counter4 all start at the same local spot, (0, 410).
		for (int i = 1; i <= 4; i++) Label("Counter" + i, text, 0, 410);
		Label("Score", text, 220, 880);

		GameObject bar = Kit.Obj("ProgressBar", ui, 0, 800);
		Kit.Obj("Progress", bar, 0, 0, typeof(UISprite));
		for (int i = 1; i <= 4; i++) Kit.Obj("Frame" + i, bar, 0, 0, typeof(UISprite));
		// Star i sits at x = -100 + i × 50, so the stars are at -50, 0 and 50 along the bar. They
		// start inactive, so Show does not list them.
		for (int i = 1; i <= 3; i++) Kit.Obj("Star" + i, bar, -100 + i * 50, 0, typeof(UISprite)).SetActive(false);

		Label("SaveBalloonPer", ui, 0, -700);
		Kit.Obj("TargetBallons", null, 0, 0);

		// Platform is a root object, not under the UI holder, so its y = -4.2 is in world units,
		// near the bottom of the 10-unit view.
		GameObject platform = Kit.Obj("Platform", null, 0, -4.2f);
		Kit.Obj("Base", platform, 0, 0, typeof(SpriteRenderer));
		Kit.Obj("Icon", platform, -2, 0, typeof(SpriteRenderer));
		Kit.Obj("IconText", platform, -2, 0);

		// The pause button sits in the top-right corner, at local (440, 880), which is world
		// (0.44, 0.88).
		GameObject pause = Kit.Obj("PauseButton", ui, 440, 880, typeof(UISprite), typeof(paused_ButtonClick), typeof(PauseButton_Click), typeof(UIPlaySound), typeof(UiBUttonSoundPlay));
		pause.GetComponent<UISprite>().spriteName = "pause";

		Kit.Obj("gamePlayBlackScreen", ui, 0, 0, typeof(UISprite), typeof(gamePlayBlackScreen));
		// Trans and Black keep their objects active but their sprites disabled.
		Kit.Obj("Trans", ui, 0, 0, typeof(UISprite)).GetComponent<UISprite>().enabled = false;
		Kit.Obj("Black", ui, 0, 0, typeof(UISprite)).GetComponent<UISprite>().enabled = false;
	}

	static void BuildCharacters()
	{
		// HomeCentre, AnimationPump and Character5 sit at y = -3.8, just above the platform; the
		// last two share x = -1.9.
		Kit.Obj("HomeCentre", null, 0, -3.8f, typeof(SpriteRenderer), typeof(Animator));
		Kit.Obj("AnimationPump", null, -1.9f, -3.8f, typeof(SpriteRenderer), typeof(Animator));
		Kit.Obj("Character5", null, -1.9f, -3.8f, typeof(SpriteRenderer), typeof(Animator));
		// Bosses fall off their perch when beaten: child 0 holds the falling character.
		foreach (string name in new string[] { "BossCharacter", "BigBossCharacter1", "BigBossCharacter2" })
		{
			// Each boss sits at y = 4.6, inside the top edge of the view at 5.
			GameObject b = Kit.Obj(name, null, 0, 4.6f, typeof(SpriteRenderer));
			GameObject fall = Kit.Obj("Character", b, 0, 0, typeof(SpriteRenderer), typeof(Animator), typeof(BossCharacter));
			// The falling child starts with its BossCharacter disabled and its object inactive.
			// Program.GameComponents skips inactive objects, so its methods are not offered as
			// buttons until the game activates it.
			fall.GetComponent<BossCharacter>().enabled = false;
			fall.SetActive(false);
		}
	}

	static void BuildPower()
	{
		// The 3D BoxCollider matters for Program.Click and FindForTap. Both pass over a component
		// whose BoxCollider is present but disabled.
		GameObject power = Kit.Obj("Power", null, -1.02f, -4.5f, typeof(UISprite), typeof(BoxCollider), typeof(PowerButtonClick));
		for (int i = 0; i < 4; i++)
		{
			// Each of Power1..Power4 holds a Count sprite, which in turn holds a Label.
			GameObject icon = Kit.Obj("Power" + (i + 1), power, 0, 0, typeof(UISprite));
			GameObject count = Kit.Obj("Count", icon, 0, 0, typeof(UISprite));
			Kit.Obj("Label", count, 0, 0, typeof(UILabel));
		}
		Kit.Obj("Tray", power, 0, 0, typeof(UISprite));
		Kit.Obj("Arrow", power, 0, 0, typeof(UISprite));
		PowerButtonClick pbc = power.GetComponent<PowerButtonClick>();
		pbc.power = new GameObject[4];
		// PowerIcon1..PowerIcon4 are prefabs for PowerButtonClick's power array, not scene
		// objects.
		for (int i = 0; i < 4; i++) pbc.power[i] = Kit.Prefab("PowerIcon" + (i + 1), typeof(SpriteRenderer));
		pbc.birdFly = Kit.Prefab("BirdFly", typeof(SpriteRenderer));
	}

	// ---------------------------------------------------------------- dialogs

	// Goal panel: 13 panels of four slots; each slot a sprite with three labels (count, count, -).
	static void BuildGoalDialogue()
	{
		GameObject root = Kit.Obj("GoalDialogueAnim", null, 0, 0, typeof(GoalDialogueAnim));
		// The panel starts at y = 6, above the view's top edge at 5.
		GameObject diag = Kit.Obj("GoalPanel", root, 0, 6);
		// The panels are named "0".."12", so a script can pick one by converting a number to a
		// string.
		for (int p = 0; p < 13; p++) Panel(diag, p.ToString(), false);
		Kit.Set(root.GetComponent<GoalDialogueAnim>(), "diag", diag);
	}

	// Fail alert: 12 panels; each slot's children 0 and 1 are the done / not-done marks.
	static void BuildFailAlert()
	{
		GameObject root = Kit.Obj("LevelFailAlertDialogue", null, 0, 0, typeof(LevelFailAlertDialogue));
		GameObject diag = Kit.Obj("AlertPanel", root, 0, 6);
		// Panels here are "0".."11", each built with the done and not-done marks.
		for (int p = 0; p < 12; p++) Panel(diag, p.ToString(), true);
		Kit.Set(root.GetComponent<LevelFailAlertDialogue>(), "diag", diag);
	}

	/// <summary>
	/// Each panel holds slots "0".."3", and each slot holds children "0", "1" and "2". Every one of
	/// these carries both a UISprite and a UILabel.
	/// </summary>
	static void Panel(GameObject diag, string name, bool marks)
	{
		GameObject panel = Kit.Obj(name, diag, 0, 0);
		for (int s = 0; s < 4; s++)
		{
			GameObject slot = Kit.Obj(s.ToString(), panel, 0, 0, typeof(UISprite), typeof(UILabel));
			for (int c = 0; c < 3; c++)
			{
				GameObject sub = Kit.Obj(c.ToString(), slot, 0, 0, typeof(UISprite), typeof(UILabel));
				// Only with marks set: child 0 is labelled "done" and child 1 "not done", and both
				// start inactive. Child 2 keeps empty text.
				if (marks && c < 2)
				{
					sub.GetComponent<UILabel>().text = c == 0 ? "done" : "not done";
					sub.SetActive(false);
				}
			}
		}
	}

	static void BuildLevelComplete()
	{
		GameObject root = Kit.Obj("LevelCompleteDialogue", null, 0, 0, typeof(LvlCompleteDialogue));
		GameObject diag = Kit.Obj("Panel", root, 0, 6);
		// Ten sprites named "0".."9" sit under the panel.
		for (int i = 0; i < 10; i++) Kit.Obj(i.ToString(), diag, 0, 0, typeof(UISprite));
		// Star1..Star3 carry the texts "Star 1".."Star 3". They are hidden until the game
		// activates them, so Show lists only those shown.
		for (int i = 1; i <= 3; i++) Label("Star" + i, diag, 0, 0, "Star " + i).SetActive(false);
		Label("Score", diag, 0, 0);
		Label("Coins", diag, 0, 0);
		// Homes bought / spent from the win (and fail) dialog.
		GameObject homes = Kit.Obj("Homes", diag, 0, 0, typeof(HomeParent));
		Kit.Obj("Icon", homes, 0, 0, typeof(UISprite));
		// The home row is an Icon plus sprites "1".."4", with a Count label.
		for (int i = 1; i <= 4; i++) Kit.Obj(i.ToString(), homes, 0, 0, typeof(UISprite));
		Label("Count", homes, 0, 0);

		LvlCompleteDialogue d = root.GetComponent<LvlCompleteDialogue>();
		d.diag = diag;
		// Share and Invite use the same target and threshold, so both slide to the same resting
		// spot. See Gated for the numbers.
		d.share = Gated("Share", root, -0.25f, 1335, typeof(DemoScript));
		d.invite = Gated("Invite", root, -0.25f, 1335, typeof(DemoScript));
		// Shop, WatchVideo and the three friend textures are direct children of the panel, so they
		// move with it.
		d.shop = Kit.Obj("Shop", diag, 0, 0, typeof(UISprite), typeof(ShopAndWatchAnimation));
		d.watchVideo = Kit.Obj("WatchVideo", diag, 0, 0, typeof(UISprite), typeof(ShopAndWatchAnimation));
		d.p1 = Kit.Obj("Friend1", diag, 0, 0, typeof(UITexture));
		d.p2 = Kit.Obj("Friend2", diag, 0, 0, typeof(UITexture));
		d.p3 = Kit.Obj("Friend3", diag, 0, 0, typeof(UITexture));
		d.myparticle = Particle("WinParticle");

		Kit.Obj("LvlCompHomeDiaglogue", root, 0, 0, typeof(LvlComplete_ButtonClick), typeof(GameplayNoAds));
		GameObject extras = Kit.Obj("HomeButtons", root, 0, 0, typeof(LevelCompDiagHomeButtonClick));
		// The "not enough coins" notice of the home shop.
		GameObject notice = Kit.Obj("CoinNotice", null, 0, 2, typeof(UISprite));
		// CoinNotice is a root object at y = 2, outside this dialog's tree. It is handed to
		// LevelCompDiagHomeButtonClick rather than to the dialog itself.
		extras.GetComponent<LevelCompDiagHomeButtonClick>().diag = notice;
	}

	static void BuildLevelFailed()
	{
		GameObject root = Kit.Obj("LevelFailedDialogue", null, 0, 0, typeof(LvlFailedDiaglogue), typeof(LvlFailed_ButtonClick));
		// Only one numbered sprite, "0", sits in this panel, against ten in the win dialog.
		GameObject diag = Kit.Obj("Panel", root, 0, 6, typeof(UISprite));
		Kit.Obj("0", diag, 0, 0, typeof(UISprite));
		Label("Score", diag, 0, 0);
		Label("Coins", diag, 0, 0);
		LvlFailedDiaglogue d = root.GetComponent<LvlFailedDiaglogue>();
		d.diag = diag;
		// Home and Replay rest at y = -0.15, while Level and Shop rest at y = -0.23. All four open
		// their click gate at a local y of 1400.
		d.home = Gated("Home", root, -0.15f, 1400);
		d.level = Gated("Level", root, -0.23f, 1400);
		d.shop = Gated("Shop", root, -0.23f, 1400);
		d.replay = Gated("Replay", root, -0.15f, 1400);
	}

	static void BuildGameOver()
	{
		GameObject root = Kit.Obj("GameOver", null, 0, 0, typeof(GameOverDialogue), typeof(GameOverClick));
		GameObject diag = Kit.Obj("Panel", root, 0, 6, typeof(UISprite));
		// Thirteen numbered sprites, "0".."12".
		for (int i = 0; i < 13; i++) Kit.Obj(i.ToString(), diag, 0, 0, typeof(UISprite));
		Label("Score", diag, 0, 0);
		Label("Coins", diag, 0, 0);
		GameOverDialogue d = root.GetComponent<GameOverDialogue>();
		d.diag = diag;
		d.share = Gated("Share", root, -0.25f, 1335, typeof(DemoScript));
		d.invite = Gated("Invite", root, -0.25f, 1335, typeof(DemoScript));
		d.buy = Kit.Obj("Buy", diag, 0, 0, typeof(UISprite));
		d.watchVideo = Kit.Obj("WatchVideo", diag, 0, 0, typeof(UISprite));
	}

	static void BuildContinue()
	{
		GameObject root = Kit.Obj("DoYouWantToContinue", null, 0, 0, typeof(DoYouWantToContinue), typeof(DoYouWantToContinue_ButtonClick));
		DoYouWantToContinue d = root.GetComponent<DoYouWantToContinue>();
		d.diag = Kit.Obj("Panel", root, 0, 6, typeof(UISprite));
		// PlayOn rests at y = 0 and GiveUp at -0.2, both with threshold 1371. GiveUp goes into the
		// field named giveon.
		d.playon = Gated("PlayOn", root, 0f, 1371);
		d.giveon = Gated("GiveUp", root, -0.2f, 1371);
	}

	static void BuildPause()
	{
		GameObject root = Kit.Obj("PausedDialogue", null, 0, 0, typeof(PausedDialogue), typeof(PausedDiagButton_Click));
		PausedDialogue d = root.GetComponent<PausedDialogue>();
		d.diag = Kit.Obj("Panel", root, 0, 6, typeof(UISprite));
		// All three pause buttons share target -0.2 and threshold 1371, so their holders sit at
		// the same spot.
		d.home = Gated("Home", root, -0.2f, 1371);
		d.replay = Gated("Replay", root, -0.2f, 1371);
		d.play = Gated("Play", root, -0.2f, 1371);
	}

	static void BuildNotices()
	{
		GameObject coin = Kit.Obj("CoinDialogue", null, 0, 0, typeof(CoinDialogue));
		// The coin dialog's panel starts at y = 6, above the view, like the other dialogs.
		coin.GetComponent<CoinDialogue>().diag = Kit.Obj("Panel", coin, 0, 6, typeof(UISprite));

		GameObject poppy = Kit.Obj("PoppyTime", null, 0, 0, typeof(PoppyTime));
		PoppyTime pt = poppy.GetComponent<PoppyTime>();
		// These notice panels start at (-6, -6). That is below the view's bottom edge at -5, and
		// to the left of it.
		pt.diag = Kit.Obj("Panel", poppy, -6, -6, typeof(UISprite));
		pt.myparticle = Particle("PoppyTimePanelParticle");

		GameObject home = Kit.Obj("PoppyHomeNotification", null, 0, 0, typeof(PoppyHomeNotification));
		PoppyHomeNotification ph = home.GetComponent<PoppyHomeNotification>();
		ph.diag = Kit.Obj("Panel", home, -6, -6, typeof(UISprite));
		// The Go button lives inside the notification's panel, so it moves in and out with it.
		Kit.Obj("Go", ph.diag, 0, 0, typeof(UISprite), typeof(PoppyHomeGoButton));
		ph.myparticle = Particle("PoppyHomeParticle");

		GameObject friend = Kit.Obj("FriendNotification", null, 0, 0, typeof(FriendNotification));
		FriendNotification fn = friend.GetComponent<FriendNotification>();
		fn.diag = Kit.Obj("Panel", friend, -6, -6, typeof(UISprite));
		// The fields take the UITexture components themselves, not their objects.
		fn.mypic = Kit.Obj("MyPic", fn.diag, 0, 0, typeof(UITexture)).GetComponent<UITexture>();
		fn.fpic = Kit.Obj("FriendPic", fn.diag, 0, 0, typeof(UITexture)).GetComponent<UITexture>();
		fn.myparticle = Particle("FriendParticle");
	}

	// ---------------------------------------------------------------- helpers

	static GameObject Label(string name, GameObject parent, float x, float y, string text = "")
	{
		// The text defaults to the empty string, which Program.Show leaves out of its labels line.
		GameObject go = Kit.Obj(name, parent, x, y, typeof(UILabel));
		go.GetComponent<UILabel>().text = text;
		return go;
	}

	// A dialog button whose slide-in ends at world y TARGET; its holder maps that to local y
	// THRESHOLD + 10, so the click gate (local y >= THRESHOLD) opens only once it has arrived.
	// It waits below the screen.
	static GameObject Gated(string name, GameObject parent, float target, float threshold, params Type[] more)
	{
		// Worked example: target -0.25 and threshold 1335 put the holder at y = -0.25 - 1345 ×
		// 0.001 = -1.595. The button starts at local y = 1335 - 8000 = -6665, which is world
		// -1.595 - 6.665 = -8.26, below the view. Once it reaches local 1345, its world y is
		// -0.25.
		GameObject holder = Kit.Obj(name + "Holder", parent, 0, 0);
		holder.transform.position = new Vector3(0, target - (threshold + 10) * Ui, 0);
		holder.transform.localScale = new Vector3(Ui, Ui, 1);
		GameObject button = Kit.Obj(name, holder, 0, threshold - 8000, typeof(UISprite), typeof(UIPlaySound), typeof(UiBUttonSoundPlay));
		// Any extra component types, such as DemoScript for Share and Invite, are added to the
		// button itself, not to its holder.
		foreach (Type t in more) Kit.AddTo(button, t);
		return button;
	}
}

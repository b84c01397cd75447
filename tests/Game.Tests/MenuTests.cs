/*
 * Plays the menus, maps, mini game and shop from a fresh start. It runs either step by step
 * through a HostSession, whose Do returns one command's text, or as one script through
 * HostRun.Play, which returns all output joined. Prefs seeds saved values before the start, and
 * Then extends the shared ToMap prefix that reaches the Normal map. Checks read lines such as
 * "scene:", "map:", "labels:" and "prefs:", and lines starting with "> " for opened links, logs
 * and quitting.
 */
using Xunit;

// Menus, maps, mini game and shop (jobs 1-10 and 27), played from the start as a player does.
public class MenuTests
{
	const string Play = "click HomePageButton_Click.Play_Click";

	// From the start to the Normal map (the home buttons count taps after 2.2 s).
	static readonly string[] ToMap = { "wait 2.5", Play, "wait 1", "click NormalMode.NormalMode_Click", "wait 1" };

	/// <summary>
	/// Returns a new array and leaves start intact, so every test can reuse ToMap.
	/// </summary>
	static string[] Then(string[] start, params string[] more) => start.Concat(more).ToArray();

	/// <summary>
	/// Duplicate keys make ToDictionary throw, so each key may appear only once.
	/// </summary>
	static Dictionary<string, int> Prefs(params (string, int)[] p) => p.ToDictionary(x => x.Item1, x => x.Item2);

	[Fact]
	public void PlayCountsOnlyAfterTheIntroAndOpensModeScreen()
	{
		// The first Play comes at 0 s and is ignored, so the scene stays HomePage. After 1 + 1.5 =
		// 2.5 s, a second Play passes the 2.2 s threshold and opens ModeScreen.
		using var s = new HostSession();
		Assert.Contains("scene: HomePage", s.Do(Play) + s.Do("wait 1") + s.Do("show"));
		s.Do("wait 1.5");
		Assert.Contains("scene: ModeScreen", s.Do(Play) + s.Do("wait 1"));
	}

	[Fact]
	public void EachModeOpensItsSceneAndBackGoesHome()
	{
		// Level2Load takes each map back to ModeScreen. Challenge mode skips the map and opens
		// GamePlay, back there opens MainPage, PlayButton.Play returns to GamePlay, and the final
		// show repeats GamePlay.
		string all = HostRun.Play(Then(ToMap, "click LevelLoad.Level2Load", "wait 0.5",
			"click HoliDayMode.HoliDayMode_Click", "wait 1", "click LevelLoad.Level2Load", "wait 0.5",
			"click ChallengeMode.ChallengeMode_Click", "wait 1", "back", "wait 0.5", "click PlayButton.Play",
			"wait 0.5", "show"));
		// Substring(7) strips the seven characters of "scene: " and keeps the scene lines in
		// order.
		string scenes = string.Join(",", all.Split('\n').Where(l => l.StartsWith("scene: ")).Select(l => l.Substring(7).Trim()));
		Assert.Equal("HomePage,ModeScreen,LevelPage,ModeScreen,LevelPage_HoliDay,ModeScreen,GamePlay,MainPage,GamePlay,GamePlay", scenes);
		Assert.Contains("scene: HomePage", HostRun.Play("wait 2.5", Play, "wait 1", "click BackButton_Mode.BackButton_Click", "wait 0.5", "show"));
	}

	[Fact]
	public void SwitchesSaveMuteAndSwapIconsAndStaySoAfterARestart()
	{
		// From default prefs, one click on each switch sets it to 1 and shows its off icon.
		string off = HostRun.Play("click SoundButton.sound_ButtonClick", "click Music_Button.music_ButtonClick", "show");
		Assert.Contains("switches: sound=1 soundoffb music=1 musicoffb", off);
		Assert.Contains("muted: Music, Sound, Effect", off);
		// Starting with both switches at 1 mutes the same channels at once. One sound click turns
		// it back to 0 and leaves only Music muted.
		string restarted = HostRun.Play(Prefs(("sound", 1), ("music", 1)), "show", "click SoundButton.sound_ButtonClick", "show");
		Assert.Contains("muted: Music, Sound, Effect", restarted);
		Assert.Contains("switches: sound=0 soundonb music=1 musicoffb", restarted);
		// Removing carriage returns lets "\n" show that Music ends the muted list.
		Assert.Contains("muted: Music\n", restarted.Replace("\r", ""));
	}

	[Fact]
	public void ExitDialogNoClosesItRateOpensTheStoreAndYesQuits()
	{
		using var s = new HostSession();
		s.Do("wait 2.5");
		s.Do("click HomePageButton_Click.Exit_Click"); s.Do("wait 2");
		Assert.Contains("> URL: https://play.google.com/store/apps/details?id=", s.Do("click ExitDialogueButton_Click.RateIt_Click"));
		// No closes the dialog, so the next Yes quits nothing until Exit opens the dialog again.
		s.Do("click ExitDialogueButton_Click.No_Click"); s.Do("wait 1");
		Assert.DoesNotContain("> quit", s.Do("click ExitDialogueButton_Click.Yes_Click") + s.Do("wait 1"));
		s.Do("click HomePageButton_Click.Exit_Click"); s.Do("wait 2");
		Assert.Contains("> quit", s.Do("click ExitDialogueButton_Click.Yes_Click") + s.Do("wait 1"));
	}

	[Fact]
	public void LinksOpenTheirPagesAndAboutComesBack()
	{
		using var s = new HostSession();
		s.Do("wait 2.5");
		Assert.Contains("> URL: https://play.google.com/store/search?q=", s.Do("click HomePageButton_Click.MoreApps_Click"));
		Assert.Contains("scene: AboutPage", s.Do("click HomePageButton_Click.About_Click"));
		Assert.Contains("> URL: https://play.google.com/store/search?q=", s.Do("click PlayMore.PlayMore_Click"));
		Assert.Contains("transportmania", s.Do("click PromationScript.TransportMania_Click"));
		Assert.Contains("scene: HomePage", s.Do("click LevelLoad.Level2Load"));
	}

	[Fact]
	public void BackKeyInGamePlayOpensMainPageWhoseButtonsWork()
	{
		using var s = new HostSession();
		foreach (string c in new[] { "wait 2.5", Play, "wait 1", "click ChallengeMode.ChallengeMode_Click", "wait 1" }) s.Do(c);
		Assert.Contains("scene: MainPage", s.Do("back"));
		// After this second back, Play changes no scene until NoButton.Cancel is clicked. A later
		// back lets YesButton.Quit end the game.
		s.Do("back");
		Assert.DoesNotContain("scene:", s.Do("click PlayButton.Play"));
		Assert.Contains("> log: Setting Button Clicked", s.Do("click SettingButton.onClick"));
		s.Do("click NoButton.Cancel");
		Assert.Contains("scene: GamePlay", s.Do("click PlayButton.Play"));
		s.Do("back");
		Assert.Contains("> quit", s.Do("click YesButton.Quit"));
	}

	[Fact]
	public void MapsOpenLevelsUpToTheSavedOneWithStarsAndScroll()
	{
		// MyLevel 5 opens levels 1-5, and MyStar0 to MyStar2 hold the stars of levels 1-3, so the
		// star key index is the level minus one. The map opens scrolled to 3-5.
		using var s = new HostSession(Prefs(("MyLevel", 5), ("MyStar0", 3), ("MyStar1", 2), ("MyStar2", 1)));
		foreach (string c in ToMap) s.Do(c);
		Assert.Contains("map: 400 levels; open 1-5; stars 1:3 2:2 3:1; on screen 3-5", s.Do("show"));
		s.Do("drag 0 -3 0 2"); s.Do("wait 2");
		Assert.Contains("on screen 1-3", s.Do("show"));
		string holiday = HostRun.Play(Prefs(("MyLevel_HoliDay", 2)), "wait 2.5", Play, "wait 1", "click HoliDayMode.HoliDayMode_Click", "wait 1", "show");
		Assert.Contains("map: 100 levels; open 1-2; stars none", holiday);
	}

	[Fact]
	public void LevelOneGoesThroughHelpOtherOpenLevelsStraightInAndLockedOnesDoNothing()
	{
		using (var s = new HostSession())
		{
			foreach (string c in ToMap) s.Do(c);
			// With no saved progress only level 1 is open. Tapping 2 changes no scene, tapping 1
			// opens Help, and tapping Help away 4 s later enters level 1.
			Assert.DoesNotContain("scene:", s.Do("tap 2") + s.Do("wait 2"));
			Assert.Contains("scene: Help", s.Do("tap 1") + s.Do("wait 2"));
			s.Do("wait 2");
			Assert.Contains("level: 1 mode 1", s.Do("tap 0 0") + s.Do("wait 1") + s.Do("show"));
		}
		// With MyLevel 3, level 3 goes straight to the board without Help.
		string three = HostRun.Play(Prefs(("MyLevel", 3)), Then(ToMap, "tap 3", "wait 2", "show"));
		Assert.DoesNotContain("scene: Help", three);
		Assert.Contains("level: 3 mode 1", three);
	}

	[Fact]
	public void TheMapHomeButtonSpendsOneHomeForTheMiniGame()
	{
		using (var s = new HostSession())
		{
			foreach (string c in ToMap) s.Do(c);
			// Without a home pref, the map's home button is disabled.
			Assert.StartsWith("error: LevelPageHomeButton_Click is disabled", s.Do("click LevelPageHomeButton_Click.Home_Click"));
		}
		using (var s = new HostSession(Prefs(("home", 2))))
		{
			foreach (string c in ToMap) s.Do(c);
			Assert.Contains("labels: 2", s.Do("show"));
			// With home at 2 the label shows 2, and opening the mini game spends one, leaving
			// home=1.
			Assert.Contains("scene: MiniGame", s.Do("click LevelPageHomeButton_Click.Home_Click"));
			Assert.Contains(" home=1 ", s.Do("show"));
		}
	}

	[Fact]
	public void MiniGameDoorsGiveRewardsThenItsButtonReturnsToTheMap()
	{
		using var s = new HostSession(Prefs(("home", 1)));
		foreach (string c in Then(ToMap, "click LevelPageHomeButton_Click.Home_Click")) s.Do(c);
		string before = s.Do("show");
		// Before any door is opened, the first label reads 3, 4 or 5.
		Assert.Matches(@"labels: [345] \| 30", before);
		foreach (string door in new[] { "1", "2", "3", "4", "5", "6" }) s.Do("tap " + door);
		string after = s.Do("show");
		Assert.Contains("Congratulations", after);
		// Comparing the text after "prefs:" shows that the doors wrote some reward. This needs
		// both outputs to contain "prefs:".
		Assert.NotEqual(before.Split("prefs:")[1], after.Split("prefs:")[1]);
		Assert.Contains("scene: LevelPage", s.Do("click PoppyHomeButton.PoppyHome"));
		// PoppyHome returns to the map and records its bonus as done.
		Assert.Contains("bonus done: PoppyHome0", s.Do("show"));
	}

	[Fact]
	public void ShopSellsPowerUpsForCoinsAndGoReturnsHome()
	{
		// Starting from 600 coins, the three buys leave coin=0, with power0 and power3 at 1 and
		// the others at 0.
		string all = HostRun.Play(Prefs(("coin", 600)), "wait 2.5", "click HomePageButton_Click.Shop_Click", "wait 1.5",
			"click ShopPageBuy_ButtonClick.Buy1_Click", "click ShopPageBuy_ButtonClick.Buy4_Click",
			"click ShopPageBuy_ButtonClick.Buy2_Click", "show", "click ShopPageGo_ButtonCLick.Go_Click");
		Assert.Contains("labels: 1 | 0 | 0 | 1 | 0", all);
		Assert.Contains("prefs: coin=0 power0=1 power1=0 power2=0 power3=1", all);
		// Trim drops the trailing line break, so EndsWith checks that Go's last output is the home
		// scene.
		Assert.EndsWith("scene: HomePage", all.Trim());
	}
}

using System.Text.RegularExpressions;
using Xunit;

// The GamePlay jobs, played from the start as a player does: map -> level -> goal panel ->
// board -> dialogs. Swaps, specials and obstacles are in BoardTests; every goal kind
// in LevelTests.
public class GamePlayTests
{
	// From the start to the board of normal level LEVEL (level 1 through Help); the goal panel still up.
	internal static HostSession Level(int level, Dictionary<string, int> prefs = null)
	{
		prefs ??= new Dictionary<string, int>();
		// TryAdd keeps a MyLevel the caller already set, as 5 in the replay test, so saved
		// progress is never lowered.
		prefs.TryAdd("MyLevel", level);
		var s = new HostSession(prefs);
		foreach (string c in new[] { "wait 3", "click HomePageButton_Click.Play_Click", "wait 2", "click NormalMode.NormalMode_Click", "wait 2", "tap " + level, "wait 3" })
			s.Do(c);
		// Level 1 opens the Help scene first; a tap and 3 s bring it on to the board.
		if (level == 1) { s.Do("tap 0 0"); s.Do("wait 3"); }
		return s;
	}

	static HostSession Challenge(Dictionary<string, int> prefs = null)
	{
		var s = new HostSession(prefs);
		foreach (string c in new[] { "wait 3", "click HomePageButton_Click.Play_Click", "wait 2", "click ChallengeMode.ChallengeMode_Click", "wait 3", "tap 0 0", "wait 1" })
			s.Do(c);
		return s;
	}

	// Line-making swaps (with pieces from row FROMROW down while there are such) until DONE holds for `show`, at most MAX.
	static string SwapUntil(HostSession s, Func<string, bool> done, int max = 90, int fromRow = 0)
	{
		for (int i = 0; i < max; i++)
		{
			string show = s.Do("show");
			if (done(show)) return show;
			int?[,] b = HostSession.Board(show);
			// Blanking rows above FROMROW limits the first search to swaps from that row down.
			for (int r = 0; r < fromRow; r++)
				for (int c = 0; c < 8; c++) b[r, c] = null;
			// When no such swap exists, the whole board is searched; with none at all, the loop
			// only waits.
			string swap = HostSession.FindSwap(b) ?? HostSession.FindSwap(HostSession.Board(show));
			if (swap != null) s.Do("swap " + swap);
			s.Do("wait 2");
		}
		// DONE may never have held, so callers assert on the returned text themselves.
		return s.Do("show");
	}

	// Waits (game time, at most SECONDS) until `show` contains TEXT.
	static string WaitFor(HostSession s, string text, int seconds)
	{
		string show = s.Do("show");
		// Reads `show` at most SECONDS + 1 times and returns the last one, found or not.
		for (int i = 0; i < seconds && !show.Contains(text); i++)
		{
			s.Do("wait 1");
			show = s.Do("show");
		}
		return show;
	}

	internal static string Won(HostSession s)
	{
		s.Do("tap 0 0");
		s.Do("wait 1");
		SwapUntil(s, show => show.Contains("state: level complete"));
		// The 4 s let the win dialog slide in before it is read.
		s.Do("wait 4");
		return s.Do("show");
	}

	[Fact]
	public void GoalPanelShowsTheGoalAndItsReleaseStartsPlay()
	{
		using var s = Level(1);
		string show = s.Do("show");
		Assert.Contains("Collect Me!", show);
		Assert.Contains("goals: balloons 8", show);
		// A drag while the panel is up plays nothing; its release closes the panel.
		s.Do("swap " + HostSession.FindSwap(HostSession.Board(show)));
		s.Do("wait 2");
		show = s.Do("show");
		Assert.Contains("moves: 20", show);
		s.Do("swap " + HostSession.FindSwap(HostSession.Board(show)));
		s.Do("wait 2");
		Assert.Contains("moves: 19", s.Do("show"));
	}

	// After idling, the hint pulses a piece whose move makes a line; a press stops it.
	[Fact]
	public void IdlingShowsAHintThatMakesALine()
	{
		using var s = Level(1);
		s.Do("tap 0 0");
		string show = s.Do("wait 8") + s.Do("show");
		// The hinted piece is marked by "!", and locked pieces by "*".
		Match hint = Regex.Match(show, "^row (\\d): (.*)!", RegexOptions.Multiline);
		Assert.True(hint.Success, show);
		// The column is the count of pieces before the "!", less one: "3 5 7!" gives c = 2.
		int r = int.Parse(hint.Groups[1].Value), c = hint.Groups[2].Value.Split(' ').Length - 1;
		int?[,] b = HostSession.Board(show);
		bool line = false;
		// Tries each neighbour of the hinted piece and counts the run at the cell it moves into.
		foreach (var (dr, dc) in new[] { (0, 1), (0, -1), (1, 0), (-1, 0) })
			if (r + dr is >= 0 and < 8 && c + dc is >= 0 and < 8)
			{
				var t = (int?[,])b.Clone();
				(t[r, c], t[r + dr, c + dc]) = (t[r + dr, c + dc], t[r, c]);
				line |= HostSession.Run(t, r + dr, c + dc) >= 3;
			}
		Assert.True(line, show);
	}

	[Fact]
	public void ALockedPieceDoesNotSwapAndALineThroughItClearsTheLock()
	{
		using var s = Level(4);
		s.Do("tap 0 0");
		s.Do("wait 1");
		string show = s.Do("show");
		// "*" marks a locked piece; the swap below uses the one at (3, 1).
		Assert.Contains("row 3: 1* 9* ", show);
		s.Do("swap 3 1 right");
		s.Do("wait 2");
		// A refused swap leaves the board text exactly as before.
		Assert.Equal(show, s.Do("show"));
		// Stops once fewer than four locks are left.
		show = SwapUntil(s, sh => Regex.Matches(sh, "\\*").Count < 4);
		Assert.True(Regex.Matches(show, "\\*").Count < 4);
	}

	[Fact]
	public void BricksBreakAndShellsOpenIntoPearls()
	{
		using var s = Level(8);
		s.Do("tap 0 0");
		s.Do("wait 1");
		Assert.Contains("row 0: 59 ", s.Do("show"));
		bool pearl = false, broken = false;
		SwapUntil(s, sh =>
		{
			int?[,] b = HostSession.Board(sh);
			// The flags are set as a side effect on every board read, not only the last.
			foreach (int? code in b) pearl |= code == 58;
			broken |= b[0, 0] != 59;
			return sh.Contains("goals: none");
		});
		Assert.True(pearl);
		Assert.True(broken);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void PowerUpSpendsOneOnTheCellItIsDroppedOn(int power)
	{
		var prefs = new Dictionary<string, int> { ["power0"] = 1, ["power1"] = 1, ["power2"] = 1, ["power3"] = 1 };
		using var s = Level(9, prefs);
		s.Do("tap 0 0");
		s.Do("wait 1");
		s.Do("click PowerButtonClick.Power_Click");      // opens the tray
		s.Do("wait 1");
		s.Do("click PowerButtonClick.Power" + power + "_Click");
		s.Do("tap -0.35 0.65");     // cell (3, 3)
		s.Do("click PowerButtonClick.PowerDestroy");
		s.Do("wait 4");
		string show = s.Do("show");
		// A power-up scores but costs no move: the count stays at 25.
		Assert.True(HostSession.Num(show, "score") > 0);
		Assert.Contains("moves: 25", show);
		// Only the power dropped goes from 1 to 0; powerN is power index N + 1.
		for (int p = 1; p <= 4; p++) Assert.Contains("power" + (p - 1) + "=" + (p == power ? 0 : 1), show);
	}

	[Fact]
	public void PowerUpWithNoneLeftDoesNothing()
	{
		// No prefs, so every power count is 0 and the drop must change neither score nor board.
		using var s = Level(9);
		s.Do("tap 0 0");
		s.Do("wait 1");
		string before = s.Do("show");
		s.Do("click PowerButtonClick.Power2_Click");
		s.Do("tap -0.35 0.65");
		s.Do("click PowerButtonClick.PowerDestroy");
		s.Do("wait 2");
		string show = s.Do("show");
		Assert.Equal(0, HostSession.Num(show, "score"));
		Assert.Equal(HostSession.Board(before), HostSession.Board(show));
	}

	[Fact]
	public void TimeLevelCountsDownFromTheTapAndAContinueBuysTenSeconds()
	{
		using var s = Level(3, new Dictionary<string, int> { ["coin"] = 50 });
		s.Do("wait 5");
		Assert.Contains("seconds: 60", s.Do("show"));      // not while the goal panel is up
		s.Do("tap 0 0");
		s.Do("wait 10");
		int left = HostSession.Num(s.Do("show"), "seconds");
		// One second of slack either side of the 10 s waited.
		Assert.InRange(left, 49, 51);
		// 10 + 55 = 65 s, past the 60 s clock.
		s.Do("wait 55");
		string show = s.Do("show");
		Assert.Contains("seconds: 0", show);
		Assert.Contains("state: continue?", show);
		s.Do("click DoYouWantToContinue_ButtonClick.PlayOn_Click");
		s.Do("wait 1");
		show = s.Do("show");
		Assert.DoesNotContain("state:", show);
		// The continue gives ten seconds; 1 s has since run.
		Assert.InRange(HostSession.Num(show, "seconds"), 9, 10);
		// A continue costs 50 coins: 50 gives 0.
		Assert.Contains("coin=0", show);
	}

	// A missed rescue balloon drifts off pumping until it bursts (41 s on slow levels, 10 s on fast ones).
	[Theory]
	[InlineData("NormalMode.NormalMode_Click", "MyLevel", 10, 30, 15, "save 1,1")]
	[InlineData("HoliDayMode.HoliDayMode_Click", "MyLevel_HoliDay", 51, 8, 6, "save 1,1,1")]
	public void RescueBalloonBurstFailsTheLevel(string mode, string key, int level, int pumping, int more, string goal)
	{
		using var s = new HostSession(new Dictionary<string, int> { [key] = level });
		foreach (string c in new[] { "wait 3", "click HomePageButton_Click.Play_Click", "wait 2", "click " + mode, "wait 2", "tap " + level, "wait 3", "tap 0 0", "wait " + pumping })
			s.Do(c);
		string show = s.Do("show");
		Assert.Matches("\\| [1-9][0-9] % \\|", show);     // the balloon being pumped
		Assert.DoesNotContain("state:", show);
		s.Do("wait " + more);
		show = s.Do("show");
		// The goal count is unchanged, so no balloon was saved.
		Assert.Contains("goals: " + goal, show);
		Assert.Contains("state: level failed", show);
	}

	[Fact]
	public void ChallengeLivesBurstContinueThenGameOverWithTheScore()
	{
		using var s = Challenge(new Dictionary<string, int> { ["coin"] = 60 });
		string show = SwapUntil(s, sh => HostSession.Num(sh, "score") > 0);
		Assert.Contains("lives: 3", show);
		// Up to 90 s for the three lives to run out with no further play.
		show = WaitFor(s, "state: continue?", 90);
		Assert.Contains("lives: 0", show);
		Assert.Contains("state: continue?", show);
		s.Do("wait 2");
		s.Do("click DoYouWantToContinue_ButtonClick.PlayOn_Click");
		s.Do("wait 1");
		show = s.Do("show");
		Assert.Contains("lives: 3", show);
		// 60 - 50 = 10: too few for the next continue.
		Assert.Contains("coin=10", show);
		WaitFor(s, "state: continue?", 90);
		s.Do("wait 2");
		s.Do("click DoYouWantToContinue_ButtonClick.PlayOn_Click");     // 10 coins: the coin notice, then game over
		string output = s.Do("wait 4");
		int score = HostSession.Num(s.Do("show"), "score");
		// The wait's output carries the submitted score, which must match the final one.
		Assert.Contains("> score: " + score + " to ", output);
		show = s.Do("show");
		Assert.Contains("state: game over", show);
		Assert.Contains("Score : " + score, show);
		Assert.Contains("> leaderboard:", s.Do("click GameOverClick.LeaderBoard_Click"));
		s.Do("click GameOverClick.Home_Click");
		Assert.Contains("scene: HomePage", s.Do("wait 1"));
	}

	[Theory]
	[InlineData(11, "tap")]
	[InlineData(12, "fruit")]
	public void TappingEveryTargetBalloonCompletesTheLevel(int level, string goal)
	{
		using var s = Level(level);
		string[] targets = Regex.Matches(s.Do("show"), "\\| (Balloon\\d) ").Select(m => m.Groups[1].Value).Distinct().ToArray();
		Assert.Equal(2, targets.Length);
		s.Do("tap 0 0");
		// Each target goal starts at 3.
		int[] left = { 3, 3 };
		for (int i = 0; i < 200 && left.Sum() > 0; i++)
		{
			s.Do("wait 0.2");
			for (int t = 0; t < 2; t++)
			{
				if (left[t] == 0) continue;
				Match m = Regex.Match(s.Do("show"), "goals: " + goal + " (\\d+),(\\d+)");
				// With no goals line left, every count is taken as done.
				int now = m.Success ? int.Parse(m.Groups[t + 1].Value) : 0;
				// A changed count means the last tap landed; tap again only when it stayed the
				// same, so one tap is not counted twice.
				if (now != left[t]) { left[t] = now; continue; }
				s.Do("tap " + targets[t] + "(Clone)");
			}
		}
		string end = s.Do("show");
		Assert.Contains("state: level complete", end);
		Assert.Equal(300, HostSession.Num(end, "score"));
	}

	[Fact]
	public void TapsWhilePausedOrAfterTheLevelFailedChangeNothing()
	{
		using var s = Level(11);
		s.Do("tap 0 0");
		s.Do("wait 1");
		s.Do("click paused_ButtonClick.Paused_CLick");
		s.Do("wait 1");
		for (int i = 0; i < 3; i++) s.Do("tap Balloon2(Clone)");
		string paused = s.Do("show");
		// Taps while paused leave both goals at 3.
		Assert.Contains("goals: tap 3,3", paused);
		Assert.Contains("state: paused", paused);
		s.Do("click PausedDiagButton_Click.Play_Click");
		string failed = WaitFor(s, "state: level failed", 20);
		string goals = Regex.Match(failed, "goals: .*").Value;
		for (int i = 0; i < 3; i++) s.Do("tap Balloon2(Clone)");
		string after = s.Do("show");
		// The goals text from the moment of failure must be unchanged after the taps.
		Assert.Contains(goals, after);
		Assert.Contains("state: level failed", after);
	}

	[Fact]
	public void BonusTimeTurnsMovesLeftIntoBlastsBeforeTheWin()
	{
		using var s = Level(2);
		s.Do("tap 0 0");
		// Reaching 1500 with moves left starts the bonus time.
		string show = SwapUntil(s, sh => HostSession.Num(sh, "score") >= 1500);
		int moves = HostSession.Num(show, "moves"), score = HostSession.Num(show, "score");
		Assert.True(moves > 0);
		bool special = false;
		for (int i = 0; i < 120 && !show.Contains("state: level complete"); i++)
		{
			s.Do("wait 0.5");
			show = s.Do("show");
			int?[,] b = HostSession.Board(show);
			// Codes 10 to 49 are taken as special pieces.
			foreach (int? code in b) special |= code is >= 10 and < 50;
		}
		Assert.True(special);
		Assert.Contains("moves: 0", show);
		Assert.Contains("state: level complete", show);
		Assert.True(HostSession.Num(show, "score") > score);
	}

	[Theory]
	[InlineData("Next", "LevelPage")]
	[InlineData("Replay", "GamePlay")]
	[InlineData("Home", "HomePage")]
	[InlineData("Shop", "ShopPage")]
	public void WinDialogShowsTheStarsSavesAndItsButtonsGoWhereTheySay(string button, string scene)
	{
		using var s = Level(2);
		string show = Won(s);
		Assert.Contains("Star 1 | Star 2 | Star 3", show);
		// Progress is still 2 while the dialog is up; the button below saves 3.
		Assert.Contains("MyLevel=2", show);
		// A second tap while the dialog slides out changes nothing more (Next loads at once).
		string output = s.Do("click LvlComplete_ButtonClick." + button + "_Click") + s.Do("wait 0.2")
			+ (button == "Next" ? "" : s.Do("click LvlComplete_ButtonClick." + button + "_Click")) + s.Do("wait 1");
		Assert.Contains("scene: " + scene, output);
		show = s.Do("show");
		Assert.Contains("MyLevel=3", show);
		if (scene == "GamePlay") Assert.Contains("level: 2 mode 1", show);
		if (scene == "LevelPage") Assert.Contains("stars 2:3", show);
	}

	[Fact]
	public void HolidayWinSavesHolidayProgressAndNextOpensTheHolidayMap()
	{
		using var s = new HostSession(new Dictionary<string, int> { ["MyLevel_HoliDay"] = 2 });
		foreach (string c in new[] { "wait 3", "click HomePageButton_Click.Play_Click", "wait 2", "click HoliDayMode.HoliDayMode_Click", "wait 2", "tap 2", "wait 3" })
			s.Do(c);
		string won = Won(s);
		Assert.Contains("level: 2 mode 3", won);
		Assert.Contains("scene: LevelPage_HoliDay", s.Do("click LvlComplete_ButtonClick.Next_Click"));
		string show = s.Do("show");
		Assert.Contains("stars 2:" + Regex.Matches(won, @"\bStar \d").Count, show);
		// Normal progress stays 0: a holiday win writes only MyLevel_HoliDay.
		Assert.Contains("MyLevel=0 MyLevel_HoliDay=3", show);
	}

	[Fact]
	public void WinDialogButtonsWaitForTheSlideInAndAReplayedLevelUnlocksNothingMore()
	{
		using var s = Level(2, new Dictionary<string, int> { ["MyLevel"] = 5 });
		s.Do("tap 0 0");
		s.Do("wait 1");
		SwapUntil(s, show => HostSession.Num(show, "score") >= 1500);
		// Polls every 0.1 s, up to 60 s, so Next is clicked the moment the dialog appears.
		for (int i = 0; i < 600 && !s.Do("show").Contains("state: level complete"); i++) s.Do("wait 0.1");
		// Clicked during the slide-in, Next does nothing.
		Assert.DoesNotContain("scene: LevelPage", s.Do("click LvlComplete_ButtonClick.Next_Click"));
		s.Do("wait 4");
		Assert.Contains("scene: LevelPage", s.Do("click LvlComplete_ButtonClick.Next_Click"));
		// Winning level 2 leaves the saved 5 unchanged.
		Assert.Contains("MyLevel=5", s.Do("show"));
	}

	[Fact]
	public void HomesBoughtForCoinsSharedAndSpentOnTheMiniGame()
	{
		using var s = Level(2, new Dictionary<string, int> { ["coin"] = 30 });
		Won(s);
		s.Do("click LevelCompDiagHomeButtonClick.Coin_Click");
		// One home costs 25 coins: 30 - 25 = 5.
		Assert.Contains("coin=5 power0=0 power1=0 power2=0 power3=0 home=1", s.Do("show"));
		s.Do("click LevelCompDiagHomeButtonClick.Coin_Click");        // too few coins: nothing bought
		Assert.Contains("coin=5 power0=0 power1=0 power2=0 power3=0 home=1", s.Do("show"));
		Assert.Contains("> fb: share", s.Do("click LevelCompDiagHomeButtonClick.Share_Click"));
		s.Do("wait 1");
		// Sharing adds a home without coins.
		Assert.Contains("home=2", s.Do("show"));
		Assert.Contains("scene: MiniGame", s.Do("click LevelCompDiagHomeButtonClick.Home_Click"));
		string show = s.Do("show");
		// Entering the mini game spends one home.
		Assert.Contains("home=1", show);
		Assert.Contains("MyLevel=3", show);
	}

	[Fact]
	public void FifthLevelRaisesTheBonusHomeAlertWhoseGoOpensTheMiniGame()
	{
		using var s = Level(5);
		Won(s);
		Assert.DoesNotContain("scene:", s.Do("click LvlComplete_ButtonClick.Next_Click"));  // held by the alert
		Assert.Contains("scene: MiniGame", s.Do("click PoppyHomeGoButton.goClick"));
		Assert.Contains("MyLevel=6", s.Do("show"));
	}

	[Fact]
	public void OutOfMovesAContinueForFiftyCoinsAddsFiveMoves()
	{
		// 100 coins cover exactly two continues of 50.
		using var s = Level(5, new Dictionary<string, int> { ["coin"] = 100 });
		s.Do("tap 0 0");
		s.Do("wait 1");
		// Lines below the characters never lift them: the moves run out with the goal open.
		string show = SwapUntil(s, sh => sh.Contains("state:"), 120, 3);
		Assert.Contains("moves: 0", show);
		Assert.Matches("goals: characters \\d,\\d", show);
		Assert.Contains("state: continue?", show);
		s.Do("wait 2");
		s.Do("click DoYouWantToContinue_ButtonClick.PlayOn_Click");
		s.Do("wait 1");
		show = s.Do("show");
		Assert.Contains("moves: 5", show);
		Assert.Contains("coin=50", show);
		Assert.DoesNotContain("state:", show);
	}

	[Theory]
	[InlineData("Home", "HomePage")]
	[InlineData("Level", "LevelPage")]
	[InlineData("Replay", "GamePlay")]
	[InlineData("Shop", "ShopPage")]
	public void TooFewCoinsShowsTheCoinNoticeThenTheFailDialogWhoseButtonsWork(string button, string scene)
	{
		using var s = Level(3, new Dictionary<string, int> { ["coin"] = 40 });
		s.Do("tap 0 0");
		// 66 s passes the 60 s clock, bringing up the continue dialog.
		s.Do("wait 66");
		s.Do("click DoYouWantToContinue_ButtonClick.PlayOn_Click");
		s.Do("wait 1");
		Assert.DoesNotContain("state:", s.Do("show"));     // the coin notice
		s.Do("wait 4");
		string show = s.Do("show");
		Assert.Contains("state: level failed", show);
		// A refused continue takes no coins.
		Assert.Contains("coin=40", show);
		s.Do("click LvlFailed_ButtonClick." + button + "_Click");
		Assert.Contains("scene: " + scene, s.Do("wait 1"));
	}

	[Fact]
	public void PauseStopsTheClockAndResumesThenReplayAndHome()
	{
		using var s = Level(3);
		s.Do("click paused_ButtonClick.Paused_CLick");      // refused while the goal panel is up
		Assert.DoesNotContain("state: paused", s.Do("show"));
		s.Do("tap 0 0");
		s.Do("wait 1");
		s.Do("click paused_ButtonClick.Paused_CLick");
		s.Do("wait 1");
		string show = s.Do("show");
		Assert.Contains("state: paused", show);
		int seconds = HostSession.Num(show, "seconds");
		s.Do("wait 10");
		// The clock does not move while paused.
		Assert.Equal(seconds, HostSession.Num(s.Do("show"), "seconds"));
		s.Do("click PausedDiagButton_Click.Play_Click");
		s.Do("wait 3");
		show = s.Do("show");
		Assert.DoesNotContain("state: paused", show);
		Assert.True(HostSession.Num(show, "seconds") < seconds);
		s.Do("click paused_ButtonClick.Paused_CLick");
		s.Do("wait 2");
		s.Do("click PausedDiagButton_Click.Replay_Click");
		Assert.Contains("scene: GamePlay", s.Do("wait 1"));
		// Replay restarts the clock at 60.
		Assert.Contains("seconds: 60", s.Do("show"));
		s.Do("tap 0 0");
		s.Do("wait 1");
		s.Do("click paused_ButtonClick.Paused_CLick");
		s.Do("wait 2");
		s.Do("click PausedDiagButton_Click.Home_Click");
		Assert.Contains("scene: HomePage", s.Do("wait 1"));
	}
}

/*
 * Opens a level from a mode's map in a HostSession, scripted as a player would with waits, clicks
 * and taps, then reads the text of "show" for its goals, panel and state. Once the goal panel is
 * tapped away, the win tests hand the board to PlayUntil with a bound of 90, and the fail tests
 * just wait out the clock or the targets.
 */
using Xunit;

// The level table (GameMatrix, Challenge_Matrix): each level kind opened from the map and played
// through the real board by always making some line-making swap.
public class LevelTests
{
    /// <summary>
    /// Seeding progressKey to 400 keeps every tapped level open. The waits get past the intro, in
    /// which the home buttons ignore taps, and let each scene change finish before the next
    /// command.
    /// </summary>
    static HostSession Open(string mode, string progressKey, int level)
    {
        var s = new HostSession(new Dictionary<string, int> { [progressKey] = 400 });
        s.Do("wait 3");
        s.Do("click HomePageButton_Click.Play_Click");
        s.Do("wait 2");
        s.Do("click " + mode);
        s.Do("wait 2");
        s.Do("tap " + level);
        s.Do("wait 3");
        return s;
    }

    /// <summary>
    /// Level 16 stands for row 1, since (16-1) mod 15 = 0 is the same row as level 1, and level 1
    /// would open the Help screen instead of the board.
    /// </summary>
    [Theory]
    [InlineData(16, "balloons 8", "Collect Me!")]           // row 1 again: level n plays row (n-1) mod 15
    [InlineData(2, "score 0/1500", "Score 1500 in 20 moves")]
    [InlineData(3, "score 0/1200", "Score 1200 in 60 seconds")]
    [InlineData(4, "coins 6", "Collect Me!")]
    [InlineData(5, "characters 1,1", "Bring Us Up!")]
    [InlineData(6, "bird 2", "Take Me to Home")]
    [InlineData(7, "fish 2", "Take Me to Home")]
    [InlineData(8, "pearls 2", "Collect Me!")]
    [InlineData(9, "boss 6", "Drop Me Down")]
    [InlineData(10, "save 1,1", "Save Us!")]
    [InlineData(13, "bigboss 6,6", "Drop Us!")]
    [InlineData(14, "bears 1,1", "Dig Us!")]
    [InlineData(15, "birdfly 1,1", "Bring Us Up!")]
    public void EachBoardKindPlaysToLevelComplete(int level, string goal, string panel)
    {
        using var s = Open("NormalMode.NormalMode_Click", "MyLevel", level);
        string show = s.Do("show");
        Assert.Contains("goals: " + goal, show);
        Assert.Contains(panel, show);
        // Tapping anywhere dismisses the goal panel so the board takes swaps.
        s.Do("tap 0 0");
        Assert.Contains("state: level complete", s.PlayUntil("state: level complete", 90));
    }

    [Fact]
    public void HolidayRescueOfThreeBalloonsCompletes()
    {
        using var s = Open("HoliDayMode.HoliDayMode_Click", "MyLevel_HoliDay", 21);
        string show = s.Do("show");
        Assert.Contains("goals: save 1,1,1", show);
        Assert.Contains("moves: 45", show);
        s.Do("tap 0 0");
        Assert.Contains("state: level complete", s.PlayUntil("state: level complete", 90));
    }

    [Fact]
    public void TimeLevelRunsOutAndFailsOnGiveUp()
    {
        using var s = Open("NormalMode.NormalMode_Click", "MyLevel", 3);
        s.Do("tap 0 0");
        // 66 s outlasts the 60 s of level 3, and with no swap made the score is still 0/1200 after
        // giving up.
        s.Do("wait 66");
        Assert.Contains("state: continue?", s.Do("show"));
        s.Do("click DoYouWantToContinue_ButtonClick.GiveUp_Click");
        s.Do("wait 3");
        string show = s.Do("show");
        Assert.Contains("state: level failed", show);
        Assert.Contains("goals: score 0/1200", show);
        Assert.Contains("not done", show);
    }

    [Fact]
    public void TapLevelFailsWhenATargetEscapes()
    {
        using var s = Open("NormalMode.NormalMode_Click", "MyLevel", 11);
        Assert.Contains("Tap Us, Dont Miss!", s.Do("show"));
        s.Do("tap 0 0");
        // No target is tapped, so within 15 s one escapes while the tap goals stay at 3,3.
        s.Do("wait 15");
        string show = s.Do("show");
        Assert.Contains("goals: tap 3,3", show);
        Assert.Contains("state: level failed", show);
    }
}

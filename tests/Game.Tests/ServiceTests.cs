/*
 * Checks purchases, Facebook login and sharing, the leaderboard and the ads by the lines they
 * report ("> store:", "> fb:", "> ad:", "> leaderboard:", "> score:") and by the saved prefs. Most
 * tests drive a HostSession or a HostRun script. Two tests create components directly in this
 * process and set static EngineHost and Store members. The class sits in an xUnit collection,
 * whose tests do not run in parallel with each other.
 */
using Billing;
using UnityEngine;
using Xunit;

// Jobs 28-31: the store, Facebook, Google Play and the ads, through their stand-ins.
[Collection("Engine in process")]
public class ServiceTests
{
    // Level 11 (a tap level) fails by itself 15 s after its goal panel is tapped away.
    static HostSession FailLevel11(int noads)
    {
        // The noads value is seeded before the start so the end of the level reads it. The caller
        // disposes the returned session.
        var s = GamePlayTests.Level(11, new Dictionary<string, int> { ["noads"] = noads });
        s.Do("tap 0 0");
        s.Do("wait 15");
        return s;
    }

    [Fact]
    public void CoinPackAndNoAdsAreRefusedAndCreditNothing()
    {
        // With the default unpaid answer, both buy buttons are refused and coin stays 0.
        string output = HostRun.Play("wait 3", "click HomePageButton_Click.Shop_Click", "wait 2",
            "click BuyDialogue_RateClick.Four_Click", "click BuyDialogue_RateClick.noadd", "wait 1", "show");
        Assert.Contains("> store: purchase refused coin1000", output);
        Assert.Contains("> store: purchase refused noads", output);
        Assert.Contains("prefs: coin=0 ", output);
    }

    // The only place the store answers paid: this test's own call, in this process, through the buy buttons.
    [Fact]
    public void PaidStoreAnswerCreditsCoinsAndSetsNoAds()
    {
        // A temporary prefs file keeps this test's writes apart. The finally block restores both
        // statics and deletes the file, so later tests get unpaid answers again.
        string prefs = Path.GetTempFileName(), oldPrefs = EngineHost.PrefsFile;
        EngineHost.PrefsFile = prefs;
        Store.AnswerPaid = true;
        try
        {
            // Reuses a Purchaser created earlier in this process, or else adds one.
            if (Purchaser.instance == null) new GameObject("Purchaser").AddComponent<Purchaser>();
            BuyDialogue_RateClick buttons = new GameObject("IAPBuy").AddComponent<BuyDialogue_RateClick>();
            buttons.Two_Click();
            buttons.Three_Click();
            buttons.noadd();
            // The answers are credited at once, so no frame is run before reading prefs.
            Assert.Equal(800, PlayerPrefs.GetInt("coin"));
            Assert.Equal(1, PlayerPrefs.GetInt("noads"));
        }
        finally
        {
            Store.AnswerPaid = false;
            EngineHost.PrefsFile = oldPrefs;
            File.Delete(prefs);
        }
    }

    // The SDK's example Pay menu (no scene of the game holds it): Call Pay answers unpaid.
    [Fact]
    public void ExamplePayMenuIsAnsweredUnpaid()
    {
        var reports = new List<string>();
        // Report lines are collected into this test's list, and Frame runs once so the pressed
        // button is handled.
        EngineHost.Report = reports.Add;
        new GameObject("Pay").AddComponent(Type.GetType("Facebook.Unity.Example.Pay, Assembly-CSharp"));
        Facebook.Unity.Example.ConsoleBase.Press("Call Pay");
        EngineHost.Frame();
        Assert.Contains(reports, r => r.StartsWith("fb: pay refused"));
        Assert.DoesNotContain(reports, r => r.Contains("Success Response"));
    }

    [Fact]
    public void FacebookConnectPaysTheFirstLoginBonusOnce()
    {
        using var s = new HostSession();
        // Before any login the icon offers connect, and each wait gives login or logout time to
        // finish.
        Assert.Contains("facebook icon: connect", s.Do("show"));
        s.Do("wait 3");
        s.Do("click DemoScript.Login");
        Assert.Contains("facebook icon: disconnect", s.Do("wait 1") + s.Do("show"));
        s.Do("click DemoScript.LogOut");
        Assert.Contains("facebook icon: connect", s.Do("wait 1") + s.Do("show"));
        s.Do("click DemoScript.Login");
        s.Do("wait 1");
        s.Do("show");
        string output = s.All;
        Assert.Contains("> fb: login email", output);
        Assert.Contains("> fb: logout", output);
        // Two logins pay 100 coins in all, so the bonus was paid only once. All holds the whole
        // transcript.
        Assert.Contains("prefs: coin=100 ", output);
    }

    [Fact]
    public void LevelEndShowsTheInterstitialAndVideoAndShareGiveHomes()
    {
        using var s = FailLevel11(0);
        // Waiting 4 s after the failure lets the interstitial show.
        s.Do("wait 4");
        Assert.Contains("state: level failed", s.Do("show"));
        Assert.Contains("> ad: interstitial shown", s.All);
        Assert.Contains("> ad: video finished", s.Do("click LevelCompDiagHomeButtonClick.Video_Click"));
        Assert.Contains("> fb: share", s.Do("click LevelCompDiagHomeButtonClick.Share_Click"));
        // Video and share each add one home, bringing home to 2.
        Assert.Contains(" home=2 ", s.Do("show"));
    }

    [Fact]
    public void NoAdsSkipsTheInterstitial()
    {
        using var s = FailLevel11(1);
        s.Do("wait 4");
        Assert.Contains("state: level failed", s.Do("show"));
        // All covers the whole session, so this shows the interstitial never appeared.
        Assert.DoesNotContain("ad: interstitial", s.All);
    }

    [Fact]
    public void ShopVideoPaysCoins()
    {
        string output = HostRun.Play("wait 3", "click HomePageButton_Click.Shop_Click", "wait 3",
            "click ShopPageBuy_ButtonClick.WtachVideo_Click", "wait 0.5", "show");
        Assert.Contains("> ad: video finished", output);
        // The shop video alone brings coins from 0 to 100.
        Assert.Contains("prefs: coin=100 ", output);
    }

    [Fact]
    public void LevelCompleteSubmitsTheScoreShowsTheLeaderboardAndPaysShareAndInvite()
    {
        using var s = GamePlayTests.Level(2);
        // Winning the level pays no coins by itself.
        Assert.Contains("coin=0 ", GamePlayTests.Won(s));
        Assert.Contains("> leaderboard: YOUR_LEADERBOARD_ID", s.Do("click LvlComplete_ButtonClick.LeaderBoard_Click"));
        // The score submitted on completion is a positive whole number.
        Assert.Matches("> score: [1-9][0-9]* to YOUR_LEADERBOARD_ID", s.All);
        Assert.Contains("> fb: app request", s.Do("click DemoScript.Invite"));
        Assert.Contains("> fb: share", s.Do("click DemoScript.Share"));
        // Invite and share together bring coins from 0 to 200.
        Assert.Contains("coin=200 ", s.Do("show"));
    }
}

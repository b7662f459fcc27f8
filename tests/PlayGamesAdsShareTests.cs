/*
 * Checks what the game reports to Play Games and what the ads and share code print. Scores and
 * achievements are read from the PlayGamesPlatform instance, and everything else from the captured
 * output. A win adds to solo_score or multi_score; reaching a score band unlocks one achievement
 * and adds that band's bonus. Before sign-in nothing is reported and no bonus is added.
 */
using GooglePlayGames;
using Scripts.Network;
using Xunit;

// Play Games scores and achievements, the ads, and share.
public class PlayGamesAdsShareTests : Play
{
    static PlayGamesPlatform Service { get { return PlayGamesPlatform.Instance; } }

    [Fact]
    public void ASoloWinReportsTheSoloScoreAndPastAThousandUnlocksItsAchievementWithTheBonus()
    {
        // 600 plus the 500 a solo win adds makes 1100, which falls in the first band: achievement
        // 1 unlocks and its 200 bonus gives 1300.
        MainMenuScript.solo_score = 600;
        Load("PlayGround");
        Do("wait 1.1");
        Finish(0);
        Assert.Equal(1300, MainMenuScript.solo_score);
        Assert.Equal(1300, Service.Scores["YOUR_LEADERBOARD_ID_1"]);
        Assert.Equal(100.0, Service.Achievements["YOUR_ACHIEVEMENT_ID_1"]);
        Do("click LeadAndAchive.leaderShow", "click LeadAndAchive.achieve");
        Assert.Contains("leaderboards: YOUR_LEADERBOARD_ID_1 1300", Output);
        Assert.Contains("achievements: YOUR_ACHIEVEMENT_ID_1 100%", Output);
    }

    [Fact]
    public void ANetworkWinReportsTheMultiScoreToTheNetworkLeaderboardAndAchievements()
    {
        MainMenuScript.multi_score = 300;
        MainMenuScript.game_mode = 1;
        Load("NetworkPlayGround");
        Do("wait 1.1");
        // Place and the forced faces 2,2 move player 0 from 125 by 2+2+2 = 6 onto 131, the last
        // square, with no tap.
        Place(0, 125);
        NetworkDiceRoll.curDie = NetworkDiceRoll.curDie1 = 2;
        NetworkDiceRoll.rollcomp = true;
        Do("wait 10");
        Assert.True(Reached("winpanelNB"));
        Assert.Equal(1300, MainMenuScript.multi_score);
        Assert.Equal(1300, Service.Scores["YOUR_LEADERBOARD_ID_2"]);
        Assert.Equal(100.0, Service.Achievements["YOUR_ACHIEVEMENT_ID_6"]);
        // Only the network leaderboard may receive a network win.
        Assert.False(Service.Scores.ContainsKey("YOUR_LEADERBOARD_ID_1"));
    }

    [Fact]
    public void BeforeSignInAReportIsRefusedAndAddsNoBonus()
    {
        Load("MainMenuScene");
        MainMenuScript.solo_score = 1100;
        // There is no 1.1 s wait, so both reports are clicked before sign-in and must be refused.
        Do("click LeadAndAchive.AchiveUpdate", "click LeadAndAchive.leaderUpdated");
        Assert.Equal(1100, MainMenuScript.solo_score);
        Assert.Empty(Service.Scores);
        Assert.Empty(Service.Achievements);
    }

    /// <summary>
    /// Each row is one band: scores 1500 to 5500 in steps of 1000 map to achievements 1 to 5 solo
    /// and 6 to 10 network, with bonuses of 200 to 600.
    /// </summary>
    [Theory]
    [InlineData(false, 1500, "YOUR_ACHIEVEMENT_ID_1", 200)]
    [InlineData(false, 2500, "YOUR_ACHIEVEMENT_ID_2", 300)]
    [InlineData(false, 3500, "YOUR_ACHIEVEMENT_ID_3", 400)]
    [InlineData(false, 4500, "YOUR_ACHIEVEMENT_ID_4", 500)]
    [InlineData(false, 5500, "YOUR_ACHIEVEMENT_ID_5", 600)]
    [InlineData(true, 1500, "YOUR_ACHIEVEMENT_ID_6", 200)]
    [InlineData(true, 2500, "YOUR_ACHIEVEMENT_ID_7", 300)]
    [InlineData(true, 3500, "YOUR_ACHIEVEMENT_ID_8", 400)]
    [InlineData(true, 4500, "YOUR_ACHIEVEMENT_ID_9", 500)]
    [InlineData(true, 5500, "YOUR_ACHIEVEMENT_ID_10", 600)]
    public void EachScoreBandUnlocksItsOwnAchievementAndBonus(bool network, int score, string achievement, int bonus)
    {
        Load("MainMenuScene");
        Do("wait 1.1");
        if (network)
            MainMenuScript.multi_score = score;
        else
            MainMenuScript.solo_score = score;
        Do(network ? "click LeadAndAchive.AchiveUpdateNW" : "click LeadAndAchive.AchiveUpdate");
        Assert.Equal(score + bonus, network ? MainMenuScript.multi_score : MainMenuScript.solo_score);
        // A click unlocks exactly one achievement, the band's own, and not the lower bands as
        // well.
        Assert.Equal(new[] { achievement }, Service.Achievements.Keys);
    }

    [Fact]
    public void TheMenuShowsABottomBannerFromItsStart()
    {
        Load("MainMenuScene");
        Assert.Contains("Ads: banner shown at Bottom", Output);
        Do("click adtm.Destroybanber");
        Assert.Contains("Ads: banner gone", Output);
    }

    [Fact]
    public void ShareHandsTheActivityASendIntentAndMoreGamesOpensTheMarket()
    {
        Load("MainMenuScene");
        Do("click share.shareText", "click share.OpenMoreGames");
        // Share prints the whole intent chain on one line, so the expected prefix runs up to the
        // subject's value.
        Assert.Contains("startActivity android.content.Intent setAction(android.intent.action.SEND) setType(text/plain) putExtra(android.intent.extra.SUBJECT, ", Output);
        Assert.Contains("putExtra(android.intent.extra.TEXT, https://play.google.com/store/apps/details?id=", Output);
        Assert.Contains("open market://search?q=", Output);
    }
}

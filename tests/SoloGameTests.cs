/*
 * Plays the solo game through scene loads, taps, waits and clicks, and checks positions with
 * Square, which picks the nearest of the 132 board points. Helpers from Play set the state
 * directly: Place stands a token on a point, and Roll fixes the faces, each 0..5. A move covers
 * the faces plus 2 squares, so Finish's 2,2 from 125 lands on 131, the last square.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Splash, main menu, the solo game against the computer, pause, the game-screen
// buttons and the dancing snakes; then the rules that the solo game rests on.
public class SoloGameTests : Play
{
    [Fact]
    public void SplashFadesTheLogoInSetsTheAspectAndLoadsTheMenuAfterThreeSeconds()
    {
        // The scene is loaded by index without the extra frame that Load runs, so the splash's
        // timing starts at the first wait.
        Engine.LoadScene(0);
        Do("wait 0.5");
        float half = Object("Splash").GetComponent<SpriteRenderer>().color.a;
        // Halfway through the fade the alpha lies between 0.46 and 0.99; by 2.9 s it has reached
        // 1.
        Assert.InRange(half, 0.46f, 0.99f);
        // 1080/1800 = 0.6.
        Assert.Equal(1080f / 1800f, Camera.main.aspect);
        Do("wait 2.4");
        Assert.Equal(1f, Object("Splash").GetComponent<SpriteRenderer>().color.a);
        // The menu must load between 2.9 s and 3.1 s.
        Assert.DoesNotContain("scene MainMenuScene", Output);
        Do("wait 0.2");
        Assert.Contains("scene MainMenuScene", Output);
        Do("wait 1.5");
        Assert.DoesNotContain("couldn't be called", Output);
    }

    [Fact]
    public void MenuShowsTheSavedSoloScoreStartsEitherGameAndAsksBeforeExit()
    {
        // The saved score is set before the load, so the menu reads 1500 when its script starts.
        PlayerPrefs.SetInt("soloscore", 1500);
        Load("MainMenuScene");
        Assert.Equal("1500", Shown("ScoreTxt"));
        Do("key Escape");
        Assert.True(Object("Exitpanel").activeSelf);
        Do("click MainMenuScript.ExitNo");
        Assert.False(Object("Exitpanel").activeSelf);
        Do("click MainMenuScript.ground", "wait 0.1");
        Assert.NotNull(GameObject.Find("DicerollConfig").GetComponent<DiceRoll>());
        Assert.Equal(0, MainMenuScript.game_mode);
        Load("MainMenuScene");
        Do("click MainMenuScript.NetScene", "wait 0.1");
        Assert.NotNull(GameObject.Find("DicerollConfig").GetComponent<Scripts.Network.NetworkDiceRoll>());
        Assert.Equal(1, MainMenuScript.game_mode);
        Load("MainMenuScene");
        Do("click MainMenuScript.ExitYes");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void TapRollsTheDiceWalksThePlayerThenTheComputerPlaysAndTheTurnComesBack()
    {
        Load("PlayGround");
        // The dice are still rolling at 1.9 s and have stopped by 2.1 s.
        Do("tap", "wait 1.9");
        Assert.True(DiceRoll.roll);
        Do("wait 0.2");
        Assert.False(DiceRoll.roll);
        // From square 0 the token ends on the sum of the faces plus 2; faces 3 and 1 give square
        // 6.
        int faces = DiceRoll.curDie + DiceRoll.curDie1 + 2;
        RunUntil(() => Shown("msg") == "Android Turn");
        Assert.Equal(faces, Square("ComPlayer"));
        Assert.Equal(faces, MovePlayer.my_curpos[0]);
        Assert.True(Object("ComPlayer").GetComponent<Animator>().GetInteger("whatani") > 0);
        RunUntil(() => SetandGetcurpos.move_p);
        Assert.InRange(DiceRoll.curDie + DiceRoll.curDie1 + 2, 2, 12);
        faces = DiceRoll.curDie + DiceRoll.curDie1 + 2;
        RunUntil(() => Shown("msg") == "Your Turn");
        Assert.Equal(faces, Square("ComPlayer (1)"));
        // ascore shows the computer's square counted from 1, so square 7 reads "8".
        Assert.Equal((faces + 1).ToString(), Shown("ascore"));
        Assert.True(DiceRoll.onceroll);
    }

    [Fact]
    public void PauseFreezesAWalkingTokenAndResumeLetsItGoOn()
    {
        Load("PlayGround");
        // At 3 s the token is mid-walk; the same button pauses the game and, clicked again,
        // resumes it.
        Do("tap", "wait 3", "click MenuPauseScript.PausetheGame");
        Vector3 walking = Object("ComPlayer").transform.position;
        Do("wait 2");
        Assert.Equal(walking, Object("ComPlayer").transform.position);
        Assert.Equal(0f, Time.timeScale);
        Do("click MenuPauseScript.PausetheGame", "wait 1");
        Assert.NotEqual(walking, Object("ComPlayer").transform.position);
    }

    [Fact]
    public void GameScreenButtonsAskBeforeExitRestartAndGoHome()
    {
        Load("PlayGround");
        Do("key Escape");
        Assert.True(Object("Exitpanel").activeSelf);
        Do("click UI_script.NoExit");
        Assert.False(Object("Exitpanel").activeSelf);
        Do("click UI_script.reStart", "click UI_script.Home");
        // Carriage returns are dropped so the check holds on any line ending: restart reloads the
        // game, then Home hides the exit panel before the menu loads.
        Assert.Contains("scene PlayGround\nExitpanel hidden\nscene MainMenuScene", Output.Replace("\r", ""));
        Load("PlayGround");
        Do("click UI_script.NWHome");
        Assert.NotNull(Engine.Objects.FirstOrDefault(o => o.name == "netpanel"));
        Do("click UI_script.Exit");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void SnakesDance()
    {
        Load("PlayGround");
        Do("wait 0.5");
        Assert.NotEqual(new Vector3(0f, 0f, 0f), Object("snake17").transform.eulerAngles);
    }

    [Fact]
    public void BothPlayersDiceComeToRestOnEachOfTheSixFaces()
    {
        Load("PlayGround");
        var dice = Object("DicerollConfig").GetComponent<DiceRoll>();
        var faces = new[] { new HashSet<int>(), new HashSet<int>() };
        // 400 passes alternate w_player, giving each player 200 rolls and 400 dice.
        for (int i = 0; i < 400; i++)
        {
            SetandGetcurpos.w_player = i % 2;
            dice.totalt = 2f;
            DiceRoll.roll = DiceRoll.playerroll = true;
            Engine.Frame();
            DiceRoll.move_enable = false;
            faces[i % 2].UnionWith(new[] { DiceRoll.curDie, DiceRoll.curDie1 });
        }
        Assert.All(faces, seen => Assert.Equal(Enumerable.Range(0, 6), seen.OrderBy(face => face)));
    }

    [Fact]
    public void ATapThatMissesTheDiceRollsNothing()
    {
        Load("PlayGround");
        // Point (3,3) misses the dice, so three seconds pass with no roll and the token stays on
        // 0.
        Do("tap 3 3", "wait 3");
        Assert.False(DiceRoll.roll);
        Assert.False(SetandGetcurpos.move_p);
        Assert.Equal(0, Square("ComPlayer"));
    }

    [Fact]
    public void SnakeHeadEndsOnItsTailLadderFootOnItsTopAndTheNextMoveStartsThere()
    {
        Load("PlayGround");
        // 10 + (2+2+2) = 16 is a snake head that drops the token to 5; then 5 + (4+4+2) = 15 is a
        // ladder foot that lifts it to 36.
        Place(0, 10);
        Roll(2, 2);
        RunUntil(() => Shown("msg") == "Android Turn");
        Assert.Equal(5, MovePlayer.my_curpos[0]);
        Assert.Equal(5, Square("ComPlayer"));
        RunUntil(() => Shown("msg") == "Your Turn");
        Roll(4, 4);
        RunUntil(() => Shown("msg") == "Android Turn");
        Assert.Equal(36, MovePlayer.my_curpos[0]);
        Assert.Equal(36, Square("ComPlayer"));
    }

    [Fact]
    public void ARollPastTheLastSquareLeavesTheTokenAndPassesTheTurn()
    {
        Load("PlayGround");
        // 125 + (4+4+2) = 135 overshoots 131, so the token stays on 125 and the turn passes.
        Place(0, 125);
        Roll(4, 4);
        RunUntil(() => Shown("msg") == "Android Turn");
        Assert.Equal(125, MovePlayer.my_curpos[0]);
        Assert.Equal(125, Square("ComPlayer"));
    }

    [Fact]
    public void LandingOnTheLastSquareWinsScoresOnlyThePlayersWinAndEndsTheTurns()
    {
        Load("PlayGround");
        Finish(0);
        Assert.Equal(131, Square("ComPlayer"));
        Assert.True(Reached("pobj"));
        // A win from a score of 0 leaves solo_score at 500.
        Assert.Equal(500, MainMenuScript.solo_score);
        Assert.Equal(0, SetandGetcurpos.w_player);
        Assert.Null(Shown("msg"));
        Assert.Equal(1, Output.Split("Ads: interstitial shown").Length - 1);

        Load("PlayGround");
        Finish(1);
        Assert.True(Reached("losspanel"));
        // The computer's win leaves the score at 500 and reports nothing, so the only score line
        // in the output comes from the first game.
        Assert.Equal(500, MainMenuScript.solo_score);
        Assert.Equal(1, Output.Split("Play Games: score").Length - 1);
        // Each finished game shows one interstitial, so after both games the output holds two.
        Assert.Equal(2, Output.Split("Ads: interstitial shown").Length - 1);
    }
}

/*
 * Drives the network game from both ends: the tests load a scene, feed the other phone's moves and
 * invitations through the "opponent", "invite" and "peer" commands, and read what this phone sent
 * to Player2 from the captured output. Each message prints as four numbers: a dice message starts
 * with 1 and carries both faces, and "0 1 0 0" hands the turn over. Most tests wait 1.1 s before
 * acting, and the test that skips this wait expects nothing to connect.
 */
using System.Collections.Generic;
using System.Linq;
using Scripts.Network;
using UnityEngine;
using Xunit;

// The network game through the Play Games stand-in, the other phone played by the host.
public class NetworkGameTests : Play
{
    static void NetworkScene()
    {
        // game_mode 1 is set before the load, which matches what the menu's NetScene button leaves
        // behind.
        MainMenuScript.game_mode = 1;
        Load("NetworkPlayGround");
    }

    [Fact]
    public void DiceMessageSetsTheOtherPhonesRollGoingUnlessADieIsOffTheFaces()
    {
        var room = new NetController();
        // Faces run 0..5, so a 6 is off the dice and playerroll must stay false. The pair 5,5 is
        // accepted and copied into dicev1 and dicev2.
        room.OnRealTimeMessageReceived(true, "Player2", new byte[] { 1, 6, 2, 0 });
        Assert.False(NetworkDiceRoll.playerroll);
        room.OnRealTimeMessageReceived(true, "Player2", new byte[] { 1, 5, 5, 0 });
        Assert.True(NetworkDiceRoll.playerroll && NetworkDiceRoll.exec);
        Assert.Equal((5, 5), (NetworkSendandReceive.dicev1, NetworkSendandReceive.dicev2));
    }

    [Fact]
    public void TheLocalDiceComeToRestOnEachOfTheSixFaces()
    {
        NetworkScene();
        var dice = Object("DicerollConfig").GetComponent<NetworkDiceRoll>();
        var faces = new HashSet<int>();
        // 200 rolls give 400 dice, so the chance that some face never shows is about 6·(5/6)^400,
        // far too small to meet in a run.
        for (int i = 0; i < 200; i++)
        {
            // Setting totalt to 2, the length of a roll in the tap tests, lets a single frame
            // finish each roll.
            dice.totalt = 2f;
            NetworkDiceRoll.roll = true;
            Engine.Frame();
            NetworkDiceRoll.move_enable = false;
            faces.UnionWith(new[] { NetworkDiceRoll.curDie, NetworkDiceRoll.curDie1 });
        }
        Assert.Equal(Enumerable.Range(0, 6), faces.OrderBy(face => face));
    }

    [Fact]
    public void QuickMatchSeatsThePlayersAndTheTwoPhonesSendDiceAndTurns()
    {
        Load("MainMenuScene");
        Do("click MainMenuScript.NetScene", "wait 2", "opponent Player2", "click StartNetwork.QuickplayCall");
        Assert.False(Object("netpanel").activeSelf);
        // The opponent is seated first, so this phone gets id 1.
        Assert.Equal(new[] { "Player2", "Player1" }, StartNetwork.names.Take(2));
        Assert.Equal(1, StartNetwork.my_id);
        // The banner line is searched for only after "room connected", so a banner shown earlier
        // cannot satisfy this check.
        Assert.Contains("Ads: banner shown at Bottom", Output.Substring(Output.IndexOf("room connected")));

        Do("tap", "wait 2.1");
        // The token starts on square 0 and ends on the sum of the faces plus 2.
        int faces = NetworkDiceRoll.curDie + NetworkDiceRoll.curDie1 + 2;
        Assert.Contains("sent to Player2: 1 " + NetworkDiceRoll.curDie + " " + NetworkDiceRoll.curDie1 + " 0", Output);
        RunUntil(() => Output.Contains("sent to Player2: 0 1 0 0"));
        Assert.Equal(faces, Square("ComPlayer"));
        Assert.Equal("Player2 Turn", Shown("msg"));

        // The peer's dice 2 and 3 walk the other token 2+3+2 = 7 squares from 0.
        Do("peer 1 2 3");
        RunUntil(() => Shown("msg") == "Player1 Turn");
        Assert.Equal(7, Square("ComPlayer (1)"));
        // Right after this turn message w_player is expected to be 1; after 2.1 s more it must be
        // 0.
        Do("peer 0 1");
        Assert.Equal(1, SetandGetcurpos.w_player);
        Do("wait 2.1");
        Assert.Equal(0, SetandGetcurpos.w_player);
        Do("click admob.DestroybannerBot");
        Assert.Contains("Ads: banner gone", Output);
    }

    [Fact]
    public void QuickMatchBeforeSignInConnectsNothing()
    {
        NetworkScene();
        // Without the 1.1 s wait, the quick match leaves the panel up and sets no names.
        Do("opponent Player2", "click StartNetwork.QuickplayCall", "wait 0.5");
        Assert.True(Object("netpanel").activeSelf);
        Assert.Null(StartNetwork.names);
    }

    [Fact]
    public void AnAutomaticInvitationConnectsWithTheInviterSeatedFirst()
    {
        NetworkScene();
        // An automatic invitation is accepted without the inbox; the inviter takes seat 0, which
        // leaves id 1 here.
        Do("wait 1.1", "invite auto", "wait 0.1");
        Assert.False(Object("netpanel").activeSelf);
        Assert.Equal("Player2", StartNetwork.names[0]);
        Assert.Equal(1, StartNetwork.my_id);
    }

    [Fact]
    public void AnInvitationThatIsNotAutomaticWaitsInTheInboxAndAnEmptyInboxConnectsNothing()
    {
        NetworkScene();
        // The first InboxCall finds no invitation; the invitation that arrives after it waits
        // until InboxCall is clicked again.
        Do("wait 1.1", "click StartNetwork.InboxCall", "invite", "wait 0.1");
        Assert.True(Object("netpanel").activeSelf);
        Do("click StartNetwork.InboxCall", "wait 0.1");
        Assert.False(Object("netpanel").activeSelf);
        Assert.Equal("Player2", StartNetwork.names[0]);
    }

    [Fact]
    public void TheInvitationScreenSeatsThePlayerFirstWhoPassesTheFirstTurn()
    {
        NetworkScene();
        // Creating the invitation seats this phone first with id 0, and after 2.1 s it hands the
        // first turn over.
        Do("wait 1.1", "opponent Player2", "click StartNetwork.CreateInvCall", "wait 2.1");
        Assert.Equal(0, StartNetwork.my_id);
        Assert.Contains("sent to Player2: 0 1 0 0", Output);
        Assert.Equal("Player2 Turn", Shown("msg"));
        Assert.Equal(1, SetandGetcurpos.w_player);
    }
}

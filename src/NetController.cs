using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using Scripts.Network;

//Room listener for the network game: opens the room and hands the messages on
public class NetController : RealTimeMultiplayerListener
{
    //One opponent, default variant
    const uint opponents = 1, variant = 0;

    public static void QuickGame()
    {
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame(opponents, opponents, variant, new NetController());
    }

    public static void CreateInviScr()
    {
        PlayGamesPlatform.Instance.RealTime.CreateWithInvitationScreen(opponents, opponents, variant, new NetController());
    }

    public static void InboxTOAccept()
    {
        PlayGamesPlatform.Instance.RealTime.AcceptFromInbox(new NetController());
    }

    //StartNetwork.Update polls this and seats the players
    public void OnRoomConnected(bool success)
    {
        Debug.Log("Room connected:" + success);
        if (success)
        {
            StartNetwork.connectRoom = true;
        }
    }

    //[0, turn] from SendTurn, [1, die1, die2] from DicerollSend
    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        if (data[0] == 0)
        {
            NetworkSendandReceive.ReceiveTurn();
        }
        else if (data[0] == 1)
        {
            NetworkSendandReceive.DicerollReceived(data[1], data[2]);
        }
    }
}

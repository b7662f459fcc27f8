/*
 * Encodes turn and dice messages as four-byte arrays whose first byte gives the kind (0 for turn,
 * 1 for dice). It broadcasts them to all room participants through Play Games real-time messaging.
 * Received messages are passed on as shared static state: turns to `ChangeTurn` and dice to
 * `NetworkDiceRoll`.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

namespace Scripts.Network
{
    public class NetworkSendandReceive : MonoBehaviour
    {
        public static ChangeTurn ctcall = null;
        public static StartNetwork sncall;
        public static bool reliable;
        public static int dicev1, dicev2;
        // Use this for initialization
        void Start()
        {
            dicev1 = dicev2 = 0;
            ctcall = GameObject.Find("BoardpointsGroup").GetComponent<ChangeTurn>();
            reliable = true;
        }

        // Update is called once per frame
        void Update()
        {

        }

        public static void SendTurn(int turn)
        {
            // Byte 1 holds the turn; bytes 2–3 stay zero.
            byte[] msg = new byte[4];
            msg[0] = 0;
            msg[1] = (byte)turn;

            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, msg);
        }
        public static void ReceiveTurn()
        {
            // The message contents are ignored: passing 1 makes `networkTurnChange` wrap the seat
            // to 0, giving this device the move.
            ctcall.networkTurnChange(1);
        }
        public static void DicerollSend(int dice1, int dice2)
        {
            byte[] msgd = new byte[4];
            msgd[0] = 1;
            // The `byte` casts keep only the low eight bits; the indexes 0–5 used here fit.
            msgd[1] = (byte)dice1;
            msgd[2] = (byte)dice2;
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, msgd);
        }
        public static void DicerollReceived(int dice1, int dice2)
        {
            // An index outside 0–5 is dropped before any state changes, so it can never index the
            // six-entry sprite arrays.
            if (dice1 < 0 || dice1 >= 6 || dice2 < 0 || dice2 >= 6)
            {
                return;
            }
            dicev1 = dice1;
            dicev2 = dice2;
            NetworkDiceRoll.playerroll = true;
            NetworkDiceRoll.exec = true;
            Debug.Log("Pos:" + SetandGetcurpos.curpos);
        }
    }
}

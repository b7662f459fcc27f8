/*
 * Advances the turn between seats 0 and 1 after a two-second delay and refreshes the turn message
 * and score labels. It works through state shared as statics across classes:
 * `SetandGetcurpos.w_player` and `curpos`, `MovePlayer.my_curpos`, `DiceRoll` flags and
 * `StartNetwork` names. In mode 0 it arms `DiceRoll` so the second seat rolls by itself. In mode 1
 * it sends the turn to the peer instead. `networkTurnChange` sets the seat directly and then runs
 * the same delayed step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ChangeTurn : MonoBehaviour {

	public Text msg, pscore, ascore;
    public int player, android;
	// Use this for initialization
	void Start () {
        // `gamewin` is static, so it outlives the scene; resetting it here lets a reloaded board
        // take turns again.
        gamewin = true;
    }

	// Update is called once per frame
	void Update () {
        
	}
    /// <summary>
    /// While this is false, `turnChange` starts nothing, so no further turn changes happen.
    /// </summary>
    public static bool gamewin = true;
	public void turnChange()
    {
       if(gamewin == true)
        StartCoroutine(DelaytoStart());
       
    }
     private IEnumerator DelaytoStart()
    {
        // The switch waits two seconds, so the previous move's labels and flags stay as they are
        // until then.
        yield return new WaitForSeconds(2.0f);
       
        // Toggles the seat: 0 becomes 1, and 1 becomes 2, which wraps to 0.
        SetandGetcurpos.w_player += 1;
        if (SetandGetcurpos.w_player > 1)
        {
            SetandGetcurpos.w_player = 0;
        }

        if (SetandGetcurpos.w_player  != 0)
        {
            if (MainMenuScript.game_mode == 0)
            {
                // Both flags together start one automatic roll for seat 1 in `DiceRoll`.
                DiceRoll.playerroll = true;
                DiceRoll.exec = true;
                SetandGetcurpos.curpos = 0;
                Debug.Log("Pos:" + SetandGetcurpos.curpos);
            } else if (MainMenuScript.game_mode == 1)
            {
                // In network mode, seat 1's turn is not played here; only the turn number is sent
                // to the other device.
                Scripts.Network.NetworkSendandReceive.SendTurn(1);
            }
        }

        if (SetandGetcurpos.w_player == 0)
        {

            if (MainMenuScript.game_mode == 1)
            {
                if (StartNetwork.my_id == 0)
                {
                    msg.text = StartNetwork.names[0] + " Turn";
                }
                else if (StartNetwork.my_id == 1)
                {
                    msg.text = StartNetwork.names[1] + " Turn";
                }
            }else
            {
                DiceRoll.onceroll = true;
                msg.text = "Your Turn";
            }
            Debug.Log("Posftfg:" + SetandGetcurpos.curpos);
            // The seat 0 branch writes seat 1's position plus one into `ascore`; the else branch
            // writes seat 0's into `pscore`.
            player = MovePlayer.my_curpos[1] + 1;
            ascore.text = string.Empty + player;
        
        }
         else 
        {
            if (MainMenuScript.game_mode == 1)
            {
                if (StartNetwork.my_id == 0)
                {
                    msg.text = StartNetwork.names[1] + " Turn";
                }
                else if (StartNetwork.my_id == 1)
                {
                    msg.text = StartNetwork.names[0] + " Turn";
                }
            }else
                msg.text = "Android Turn";
            android = MovePlayer.my_curpos[0] + 1;
            pscore.text = string.Empty + android;
        

        }
        // The seat now on turn gets its position plus one; for example, `my_curpos[1] = 4` makes
        // `curpos` 5.
        SetandGetcurpos.curpos = MovePlayer.my_curpos[SetandGetcurpos.w_player] + 1;
        Debug.Log("Player:" + SetandGetcurpos.w_player);
        MovePlayer.s_turn = false; MovePlayer.l_turn = false;
    }

   /// <summary>
   /// Because `DelaytoStart` increments first, `turn` 0 hands the move to seat 1, and `turn` 1
   /// becomes 2 and wraps to seat 0.
   /// </summary>
   public void networkTurnChange(int turn)
    {
        SetandGetcurpos.w_player = turn;
        StartCoroutine(DelaytoStart());
    }
}

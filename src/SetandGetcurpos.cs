/*
 * Holds the turn and position state shared by the board scripts. Most values are static properties
 * that read and write PlayerPrefs keys directly, so every script sees the same stored value, and
 * it persists between sessions. The plain static fields live only in memory. Start writes the
 * starting values.
 */
using UnityEngine;

public class SetandGetcurpos : MonoBehaviour
{
    public static bool move_p, snake, ladder;
    public static bool blockRunning = false;
    public static int current_pos_number, current_pos_number_P;

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so an unset position reads as 0.
    /// </summary>
    public static int curpos
    {
        get
        {
            return PlayerPrefs.GetInt("Currentposition");
        }
        set
        {
            PlayerPrefs.SetInt("Currentposition", value);
        }

    }

    public static int targetpos
    {
        get
        {
            return PlayerPrefs.GetInt("Target");
        }
        set
        {
            PlayerPrefs.SetInt("Target", value);
        }

    }

    public static int nextpos
    {
        get
        {
            return PlayerPrefs.GetInt("Next");
        }
        set
        {
            PlayerPrefs.SetInt("Next", value);
        }

    }

    public static int player_score
    {
        get
        {
            return PlayerPrefs.GetInt("Score");
        }
        set
        {
            PlayerPrefs.SetInt("Score", value);
        }

    }

    public static int NWplayer_score
    {
        get
        {
            return PlayerPrefs.GetInt("NWScore");
        }
        set
        {
            PlayerPrefs.SetInt("NWScore", value);
        }

    }

    /// <summary>
    /// Index of the player whose turn it is. Other scripts use it to index coin and my_curpos, so
    /// it must stay 0 or 1.
    /// </summary>
    public static int w_player
    {
        get
        {
            return PlayerPrefs.GetInt("TurnChange");
        }
        set
        {
            PlayerPrefs.SetInt("TurnChange", value);
        }

    }

    // Start is called before the first frame update
    void Start()
    {
        blockRunning = false;
        targetpos = 0;w_player = 0;curpos = 1;nextpos = 0;move_p = false;snake = false;ladder = false;
        current_pos_number = 0;current_pos_number_P = 0;
    }

}

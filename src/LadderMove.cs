/*
 * Moves the current player's coin up a ladder after MovePlayer lands it on a ladder foot.
 * laddercoinMoveNow maps the foot square to an index into TargPos and targetID and starts a
 * two-second glide. When the time is up, the shared position state is set to the ladder top, and
 * ChangeTurn.turnChange passes the turn, since MovePlayer skips it for ladder landings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LadderMove : MonoBehaviour
{
    //Lists for getting initial and final pos for making traversal
    public GameObject[] TargPos;
    /// <summary>
    /// Parallel to TargPos: targetID[i] is the board number of the top of ladder i.
    /// </summary>
    public int[] targetID;
    //array coin represent both players
    public GameObject[] coin;

    public int arrayIndex;
    public bool movenow;
    public int currentpos;

    //timer variable
    float closetime;

    public ChangeTurn pl_call;


    // Start is called before the first frame update
    void Start()
    {
        pl_call = GameObject.Find("BoardpointsGroup").GetComponent<ChangeTurn>();

    }

    // Update is called once per frame
    void Update()
    {
        if (movenow)
        {
            closetime += Time.deltaTime;
            // Each frame the coin closes a deltaTime*3 fraction of the remaining distance to the
            // top, so it slows as it arrives.
            if (currentpos == 15 || currentpos == 18 || currentpos == 29 || currentpos == 40 || currentpos == 51 || currentpos == 62 || currentpos == 64 || currentpos == 73 ||
                   currentpos == 78 || currentpos == 86)
            {
                 coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp(coin[SetandGetcurpos.w_player].transform.position, TargPos[arrayIndex].transform.position, Time.deltaTime * 3f);
            }

            if (closetime >= 2)
            {
                
                movenow = false;
                Debug.Log("thambi oorududa");
                closetime = 0;
                // After two seconds the shared state is written. curpos and targetpos become the
                // top and nextpos one past it, while my_curpos stores one less; a targetID of 40
                // gives my_curpos 39.
                SetandGetcurpos.targetpos = targetID[arrayIndex];
                SetandGetcurpos.curpos = targetID[arrayIndex];
                SetandGetcurpos.nextpos = targetID[arrayIndex] + 1;
                MovePlayer.my_curpos[SetandGetcurpos.w_player] = SetandGetcurpos.targetpos - 1;
                //for traversing nextone
                    pl_call.turnChange();
         
                
                
            }
        }
    }

    //for indicating whcih ladder has been choosed for travelling
    public void laddercoinMoveNow(int number)
    {
       // The ten foot squares map to indices 0..9. An unlisted number keeps the previous
       // arrayIndex but still starts the timer.
       switch(number)
        {
            case 15:
                arrayIndex = 0;
                break;
            case 18:
                arrayIndex = 1;
                break;
            case 29:
                arrayIndex = 2;
                break;
            case 40:
                arrayIndex = 3;
                break;
            case 51:
                arrayIndex = 4;
                break;
            case 62:
                arrayIndex = 5;
                break;
            case 64:
                arrayIndex = 6;
                break;
            case 73:
                arrayIndex = 7;
                break;
            case 78:
                arrayIndex = 8;
                break;
            case 86:
                arrayIndex = 9;
                break;
        }
        currentpos = number;
        movenow = true;

    }
}

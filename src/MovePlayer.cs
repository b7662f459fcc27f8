/*
 * Walks the current player's coin square by square after a roll, then applies snakes, ladders, the
 * win check and the turn change. coinMove sets the shared target from curpos plus the roll and
 * starts movement. Update then steps one board point every 0.75 seconds, easing the coin toward
 * boardpoints[nextpos]. On reaching targetpos it records the square and stops moving. Snake
 * squares are then handed to SnakeCheck and ladder squares to LadderMove, which take over the turn
 * change; otherwise ChangeTurn.turnChange is called here. whichAnim and whichCompAnim turn numeric
 * codes into calls on the two players' animation components.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MovePlayer : MonoBehaviour
{
    /// <summary>
    /// interva_t holds the coin still for the first 0.2 s of each step, and total_t marks the 0.75
    /// s step length. Both are reset together when a step closes.
    /// </summary>
    public float interva_t, total_t;
    /// <summary>
    /// Indexed by board number; nextpos selects the point the coin eases toward.
    /// </summary>
    public GameObject[] boardpoints;
    //Board Script calling for index referencec
    public SnakeCheck scall;

    //Ladder movement script calling
    public LadderMove lmcall;

    //Player change call
    public ChangeTurn plcall;

    //UI call
    public UI_script wcall;

    //2 Animation call, because of two players
    public Myanimation LAcall1;
    public CompAnimation LAcall2;

    //Player position black for travelling
    public GameObject[] coin;

    //Calculatin variable
    public int  tar, nex;

    //Audiomanager call
    public AudioManager ascall;

    //Controlling when the game wll win
    public bool lastwin;

    /// <summary>
    /// Set on a snake or ladder landing so this script skips turnChange. Nothing in this class sets
    /// them back to false.
    /// </summary>
    public static bool s_turn = false;
    public static bool l_turn = false;

    //You can 2 two players current pos and target pos
    public static int[] my_curpos = new int[2];
    public static int temp_pos = 0;

    //BOOL for controlling back and front animation
    public static bool userleftrightani = true;
    public static bool plyleftrightani = true;

    //controlling idle animation
    public static bool ladderIdle = false;
    public static bool snakeIdle = false;

    //Bools for controlling snake and ladder skip while visiting that places
    public static bool litorr = false;

    //Controlling key board excuting or not if execut once..it stops over executing
    public static bool onoff = false;

    //After completing 0-1 level animation anim control tr again
    public static bool idset = false;

    public string scene_win = "WiningScene";
    // Start is called before the first frame update
    void Start()
    {
        // Start resets these statics because static fields keep their values across scene loads.
        my_curpos[0] = 0; my_curpos[1] = 0;
        temp_pos = 0;

        //Controlling back and front animation
        ladderIdle = false;
        snakeIdle = false;
        litorr = false;
        onoff = true;
        idset = true;
        lastwin = false;
        userleftrightani = true; plyleftrightani = true;
        SetandGetcurpos.targetpos = 0;SetandGetcurpos.nextpos = 0;SetandGetcurpos.curpos = 1;

        //Assigning all scrip 
        wcall = GameObject.Find("DicerollConfig").GetComponent<UI_script>();
        // Components are looked up by scene object name, so renaming BoardpointsGroup,
        // DicerollConfig, ComPlayer or ComPlayer (1) breaks these lookups.
        scall = GameObject.Find("BoardpointsGroup").GetComponent<SnakeCheck>();
        lmcall = GameObject.Find("BoardpointsGroup").GetComponent<LadderMove>();
        plcall = GameObject.Find("BoardpointsGroup").GetComponent<ChangeTurn>();
        LAcall1 = GameObject.Find("ComPlayer").GetComponent<Myanimation>();
        LAcall2 = GameObject.Find("ComPlayer (1)").GetComponent<CompAnimation>();
        ascall = GameObject.Find("BoardpointsGroup").GetComponent<AudioManager>();
    }
    // Update is called once per frame
    void Update()
    {
        // The timers advance only while coinMove has set move_p, so the step block below cannot
        // fire between moves.
        if (SetandGetcurpos.move_p)
        {
           
            interva_t += Time.deltaTime;
            total_t += Time.deltaTime;
            
            // For the rest of each step after the 0.2 s hold, the step sound plays every frame and
            // the coin closes a deltaTime*3.2 fraction of the gap to the next point.
            if (interva_t >= .2f)
            {
                
                ascall.pmsPlay();
                coin[SetandGetcurpos.w_player].transform.position = Vector3.Lerp(coin[SetandGetcurpos.w_player].transform.position, boardpoints[SetandGetcurpos.nextpos].transform.position, Time.deltaTime * 3.2f);
                idset = true;
                
                // For player 0, entering squares 11, 33, 55, 77, 99, 121 or 22, 44, 66, 88, 110
                // starts the running animation. onoff limits this to once per step, and
                // blockRunning, which coinMove sets, is cleared on first use so running fires at
                // most once per move.
                if (SetandGetcurpos.w_player == 0)
                {
                    //Running animation initialized while coming to that place
                    if (SetandGetcurpos.nextpos == 11 || SetandGetcurpos.nextpos == 33 || SetandGetcurpos.nextpos == 55 || SetandGetcurpos.nextpos == 77 || SetandGetcurpos.nextpos == 99 || SetandGetcurpos.nextpos == 121)
                    {
                        if (onoff)
                        {
                            onoff = false;
                            
                            if (SetandGetcurpos.blockRunning)
                            {
                                            SetandGetcurpos.blockRunning = false;
                                            Debug.Log("number11000:" + SetandGetcurpos.current_pos_number);
                                            whichAnim(2);
                            }
                        }
                        
                    }
                    else if (SetandGetcurpos.nextpos == 22 || SetandGetcurpos.nextpos == 44 || SetandGetcurpos.nextpos == 66 || SetandGetcurpos.nextpos == 88 || SetandGetcurpos.nextpos == 110)
                    {
                        if (onoff)
                        {
                            onoff = false;
                            
                                Debug.Log("number22:" + SetandGetcurpos.nextpos);
                                
                                if (SetandGetcurpos.blockRunning)
                                {
                                    SetandGetcurpos.blockRunning = false;
                                    
                                 whichAnim(2);
                                }

                        }
                        
                    }
                }

                // Player 1 follows the same rule through whichCompAnim.
                if (SetandGetcurpos.w_player == 1)
                {
                    if (SetandGetcurpos.nextpos == 11 || SetandGetcurpos.nextpos == 33 || SetandGetcurpos.nextpos == 55 || SetandGetcurpos.nextpos == 77 || SetandGetcurpos.nextpos == 99 || SetandGetcurpos.nextpos == 121)
                    {

                        if (onoff)
                        {
                            onoff = false;
                                Debug.Log("number11:" + SetandGetcurpos.nextpos);
                               
                                if (SetandGetcurpos.blockRunning)
                                {
                                    SetandGetcurpos.blockRunning = false;
                                    
                                   whichCompAnim(2);
                                }
                        }
                    }
                    else if (SetandGetcurpos.nextpos == 22 || SetandGetcurpos.nextpos == 44 || SetandGetcurpos.nextpos == 66 || SetandGetcurpos.nextpos == 88 || SetandGetcurpos.nextpos == 110)
                    {
                        if (onoff)
                        {
                            onoff = false;
                           
                                Debug.Log("number11:" + SetandGetcurpos.nextpos);
                                
                                if (SetandGetcurpos.blockRunning)
                                {
                                    SetandGetcurpos.blockRunning = false;
                                    
                                    whichCompAnim(2);
                                }
                        }
                    }
                }
                
            }

        }

        if(lastwin && interva_t >= .2f)
        {
            ascall.pmsPlay();
                coin[SetandGetcurpos.w_player].transform.position = Vector3.Lerp(coin[SetandGetcurpos.w_player].transform.position, boardpoints[SetandGetcurpos.nextpos].transform.position, Time.deltaTime * 3.2f);
        }

        // Every 0.75 s of movement closes a step: the timers and onoff reset, arrival is checked,
        // then nextpos and curpos advance by one.
        if (total_t >= .75f)
        {
            interva_t = 0;
            onoff = true;
            total_t = 0;
            idset = true;
            // Arrival is checked before the increment, so after landing curpos ends one past
            // targetpos. With curpos 1 and a move of 5, targetpos is 6 and nextpos starts at 1.
            // Steps raise nextpos to 2, 3 and so on, and the step that sees 6 handles arrival,
            // after which nextpos and curpos become 7.
            if (SetandGetcurpos.nextpos == SetandGetcurpos.targetpos)
            {
                // The landing square is stored per player, and coinMove reads it on the next turn
                // to pick the start animation.
                if(SetandGetcurpos.w_player == 0)
                    {
                        SetandGetcurpos.current_pos_number = SetandGetcurpos.nextpos;
                    }
                    else
                    {
                        SetandGetcurpos.current_pos_number_P = SetandGetcurpos.nextpos;
                    }

                    //Set back hte animation for controlling
                    
                    Debug.Log("fsgfshg" + ChangeTurn.gamewin);
                
                if (SetandGetcurpos.w_player == 0)
                {
                    whichAnim(0);
                }
                else
                {
                    whichCompAnim(0);
                }
                    

                // Clearing move_p stops total_t, so this block does not repeat. The increment
                // below still runs once more.
                SetandGetcurpos.move_p = false;

                Debug.Log("hai");

                //Snake coin traversing
                if (SetandGetcurpos.nextpos == 16 || SetandGetcurpos.nextpos == 25 || SetandGetcurpos.nextpos == 42 || SetandGetcurpos.nextpos == 46 || SetandGetcurpos.nextpos == 54 ||
                    SetandGetcurpos.nextpos == 58 || SetandGetcurpos.nextpos == 74 || SetandGetcurpos.nextpos == 96 || SetandGetcurpos.nextpos == 105 || SetandGetcurpos.nextpos == 110 || SetandGetcurpos.nextpos == 112 || SetandGetcurpos.nextpos == 118 || SetandGetcurpos.nextpos == 120)
                {
                    // Snake heads: SnakeCheck.coinSnakeMove takes over, and s_turn stops this
                    // script from changing the turn.
                    s_turn = true;
                    Debug.Log("You bited..down");
                    scall.coinSnakeMove(SetandGetcurpos.nextpos);
                    
                    //for animation
                    if (SetandGetcurpos.w_player == 0)
                    {
                        // Snakes at 16, 58 and 105 play idletoidle and 112 plays snake112; these
                        // four set snakeIdle, and other snakes play idle.
                        if (SetandGetcurpos.nextpos == 16 || SetandGetcurpos.nextpos == 58 || SetandGetcurpos.nextpos == 105 || SetandGetcurpos.nextpos == 112)
                        {
                            if(SetandGetcurpos.nextpos == 112)
                            {
                                whichAnim(6);
                                
                            }
                            else
                            {
                                whichAnim(4);
                                
                            }
                            snakeIdle = true;
                        }
                        else
                        {
                            whichAnim(5);
                        }
                    }
                    else
                    {
                        if (SetandGetcurpos.nextpos == 16 || SetandGetcurpos.nextpos == 58 || SetandGetcurpos.nextpos == 105 || SetandGetcurpos.nextpos == 112)
                        {
                            if (SetandGetcurpos.nextpos == 112)
                            {
                               
                                
                                whichCompAnim(6);
                            }
                            else
                            {
                               
                                whichCompAnim(4);
                            }
                            snakeIdle = true;
                        }
                        else
                        {
                            whichCompAnim(5);
                        }
                    }
                }

                //Ladder traversing
                if (SetandGetcurpos.nextpos == 15 || SetandGetcurpos.nextpos == 18 || SetandGetcurpos.nextpos == 29 || SetandGetcurpos.nextpos == 40 || SetandGetcurpos.nextpos == 51 || SetandGetcurpos.nextpos == 62 || SetandGetcurpos.nextpos == 64 || SetandGetcurpos.nextpos == 73 ||
                   SetandGetcurpos.nextpos == 78 || SetandGetcurpos.nextpos == 86)
                {
                    // Ladder feet are the same ten squares that LadderMove maps, and LadderMove
                    // calls turnChange after its glide.
                    l_turn = true;
                    Debug.Log("You Ladded..up");
                    lmcall.laddercoinMoveNow(SetandGetcurpos.nextpos);

                    //for animation
                    if (SetandGetcurpos.w_player == 0)
                    {
                        // Feet 15, 78 and 86 play idletoidle and set ladderIdle; the other feet
                        // play idle.
                        if (SetandGetcurpos.nextpos == 15 || SetandGetcurpos.nextpos == 78 || SetandGetcurpos.nextpos == 86)
                        {
                            Debug.Log("HELLO");
                            ladderIdle = true;
                                whichAnim(4);
                        }
                        else
                        {
                            whichAnim(5);
                        }
                    }
                    else
                    {
                        if (SetandGetcurpos.nextpos == 15 || SetandGetcurpos.nextpos == 78 || SetandGetcurpos.nextpos == 86)
                        {
                            Debug.Log("HELLO");
                            ladderIdle = true;
                        whichCompAnim(4);
                        }
                        else
                        {
                            whichCompAnim(5);
                        }
                    }

                }
                //Win text control while player reaches last box
                if (SetandGetcurpos.nextpos == 131 )
                {
                    // Landing on 131 or 132 runs the win check and clears ChangeTurn.gamewin.
                    wcall.Wincheck();
                    ChangeTurn.gamewin = false;
                }

                if (SetandGetcurpos.nextpos == 132)
                {
                    wcall.Wincheck();
                    ChangeTurn.gamewin = false;
                }


               
                // Only an ordinary landing passes the turn from here.
                if(!s_turn && !l_turn)
                {
                    //if non bited then change the turn
                    plcall.turnChange();
                }


            }
                
            SetandGetcurpos.nextpos++;
                SetandGetcurpos.curpos = SetandGetcurpos.nextpos;
                
            

           
            
        }
    }

    //Calculating thats 132 and restrict movement above 132
    public void coinMove(int cur_die)
    {
        // cur_die is the number of squares to move. nextpos starts at curpos, so the first step
        // eases toward the square the coin already occupies.
        SetandGetcurpos.targetpos = SetandGetcurpos.curpos + cur_die;
        SetandGetcurpos.nextpos = SetandGetcurpos.curpos ;

        // my_curpos is set to the target before the bound check and is rewritten if the move is
        // refused.
        my_curpos[SetandGetcurpos.w_player] = SetandGetcurpos.targetpos;
        tar = my_curpos[SetandGetcurpos.w_player];

        Debug.Log("Tar" + tar);

        Debug.Log("Nex"+SetandGetcurpos.nextpos);
        //Restrict movement above 132
        if (tar >= 132 )
        {
            // A target of 132 or more is refused: there is no movement, the turn passes at once,
            // and my_curpos becomes curpos - 1. With curpos 128 and a move of 7, tar is 135, so
            // the player stays and my_curpos is 127.
            SetandGetcurpos.move_p = false;
            plcall.turnChange();
            nex = SetandGetcurpos.nextpos - 1;
            my_curpos[SetandGetcurpos.w_player] = nex;
            Debug.Log("LastTar" + my_curpos[SetandGetcurpos.w_player]);

        }
        //special case for traversing inside the box
        else if (tar == 132 && SetandGetcurpos.nextpos == 131)
        {
            SetandGetcurpos.targetpos = 131;
            SetandGetcurpos.nextpos = 130;
            SetandGetcurpos.move_p = true;
            if (SetandGetcurpos.w_player == 0)
            {
                whichAnim(0);
                lastwin = true;
            }
            else
            {
                whichCompAnim(0);
                lastwin = true;
            }
        }
        else
        {
            // For a normal move, movement starts and the start animation depends on the square
            // recorded at the last landing.
            SetandGetcurpos.move_p = true;
            // From squares 10, 21, 32, 43, 54, 65, 76, 87, 98, 109 and 120, the move starts with
            // idletorun and blockRunning is cleared, so Update does not also start running.
            // Elsewhere stidle plays and running stays allowed.
            if (SetandGetcurpos.w_player == 0)
            {
                    //for animation running cotrol before the box is visited
                if(SetandGetcurpos.current_pos_number == 10 || SetandGetcurpos.current_pos_number == 21 || SetandGetcurpos.current_pos_number == 43 || SetandGetcurpos.current_pos_number == 65
                        || SetandGetcurpos.current_pos_number == 87 || SetandGetcurpos.current_pos_number == 32 || SetandGetcurpos.current_pos_number == 109
                        || SetandGetcurpos.current_pos_number == 54 || SetandGetcurpos.current_pos_number == 76 || SetandGetcurpos.current_pos_number == 98 || SetandGetcurpos.current_pos_number == 120)
                {
                    SetandGetcurpos.blockRunning = false;
                    whichAnim(3);
                }
                else
                {
                        Debug.Log("hellome");
                        SetandGetcurpos.blockRunning = true;
                    whichAnim(0);
                }

            }
            else
            {
                // Player 1 uses current_pos_number_P with the same square list.
                if (SetandGetcurpos.current_pos_number_P == 10 || SetandGetcurpos.current_pos_number_P == 21 || SetandGetcurpos.current_pos_number_P == 43 || SetandGetcurpos.current_pos_number_P == 65
                        || SetandGetcurpos.current_pos_number_P == 87 || SetandGetcurpos.current_pos_number_P == 109 || SetandGetcurpos.current_pos_number_P == 32
                        || SetandGetcurpos.current_pos_number_P == 54 || SetandGetcurpos.current_pos_number_P == 76 || SetandGetcurpos.current_pos_number_P == 98 || SetandGetcurpos.current_pos_number_P == 120)
                {
                    SetandGetcurpos.blockRunning = false;
                    
                    whichCompAnim(3);
                }
                else
                {

                        Debug.Log("hellome");
                        SetandGetcurpos.blockRunning = true;
                        
                    whichCompAnim(0);
                }
                

            }
        }
        
    }


    /// <summary>
    /// Codes for player 0's Myanimation: 0 stidle, 1 csidle, 2 running, 3 idletorun, 4 idletoidle,
    /// 5 idle, 6 snake112. Any other value does nothing.
    /// </summary>
    public void whichAnim(int value)
    {
            switch (value)
            {
                case 0:
                    LAcall1.stidle();
                    break;

                case 1:
                    LAcall1.csidle();
                    break;

                case 2:
                    LAcall1.running();
                    break;

                case 3:
                    LAcall1.idletorun();
                    break;

                case 4:
                    LAcall1.idletoidle();
                    break;

                case 5:
                    LAcall1.idle();
                    break;

                case 6:
                    LAcall1.snake112();
                    break;
            }
    }

    /// <summary>
    /// Player 1's CompAnimation uses the same code table.
    /// </summary>
    public void whichCompAnim(int comp )
    {
            switch (comp)
            {
                case 0:
                    LAcall2.stidle();
                    break;

                case 1:
                    LAcall2.csidle();
                    break;

                case 2:
                    LAcall2.running();
                    break;

                case 3:
                    LAcall2.idletorun();
                    break;

                case 4:
                    LAcall2.idletoidle();
                    break;

                case 5:
                    LAcall2.idle();
                    break;

                case 6:
                    LAcall2.snake112();
                    break;
            }
    }
}

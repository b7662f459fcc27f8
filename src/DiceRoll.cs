/*
 * Runs the two-dice roll each frame and passes the result to MovePlayer.coinMove. When w_player is
 * 0, a roll is armed by a mouse press whose raycast hits a rigidbody, and it starts when the
 * button is released. Otherwise it runs while the static playerroll flag is set. During a roll,
 * both dice sprites flicker at random for two seconds while the dice objects drift toward random
 * targets, then settle on final faces. Once a finished roll leaves rp asleep, rollcomp is raised,
 * and on the next frame the sum plus one is sent as the number of squares to move.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiceRoll : MonoBehaviour
{
    //Holdiong the dice gameobj
    public GameObject comp_obj;
    public GameObject p1_obj;
    public GameObject eobj;
    public GameObject die1_obj;
    public GameObject e1obj;

    //Declaration of booleans
    public static bool rollcomp;
    /// <summary>
    /// move_enable is set when the two-second roll ends, and rollcomp waits for it together with rp
    /// sleeping.
    /// </summary>
    public static bool move_enable, roll;
    public static bool hitme = false;

    //Timer reference declaration
    public float intervalt, totalt;

    //Sprite array 
    public Sprite[] Dice,Dice1;

    /// <summary>
    /// Sprite index of the first die. After a roll it holds 0..5 and is added to curDie1 plus one
    /// to form the move.
    /// </summary>
    public static int curDie;
    public static int curDie1;
    //Reference declaration for calling functions`
    public MovePlayer pcall;
    public AudioManager adcall;

    //Position of mouse
    public Vector2 firstpos;
    public Vector2 secondpos;
    public Vector2 curswipe, curswipe1;

    //Coinsprite variable
    public SpriteRenderer die;
    public SpriteRenderer die1;

    //Coin box variable
    public Rigidbody rp;
    public Rigidbody rp1;

    //Declaration for Mulitplayer
    public static bool playerroll;
    public static bool exec;
    public static bool onceroll;


    // Start is called before the first frame update
    void Start()
    {
        
        rollcomp = false;
        // onceroll gates the raycast in Update, and nothing in this class sets it true again after
        // a hit.
        onceroll = true;
        move_enable = false;
        pcall = GameObject.Find("BoardpointsGroup").GetComponent<MovePlayer>();
        adcall = GameObject.Find("BoardpointsGroup").GetComponent<AudioManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Player 0 branch: the roll comes from mouse input.
        if (SetandGetcurpos.w_player == 0)
        {
            if (Input.GetMouseButton(0))
            {

                if (onceroll)
                {
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                    if (Physics.Raycast(ray, out hit))
                    {
                        // Any rigidbody under the pointer arms the roll, and the timers are zeroed
                        // so the two-second count starts fresh.
                        if (hit.rigidbody != null)
                        {
                            hitme = true;
                            onceroll = false;
                            intervalt = totalt = 0;
                        }
                    }
                }
                // This runs every frame the button is held, so firstpos ends as the last held
                // position, not the press position.
                firstpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }

            if (Input.GetMouseButtonUp(0))
            {
                if (hitme)
                {
                    // A release after an armed press starts the roll. The swipe from firstpos to
                    // secondpos is normalised into curswipe, and the roll sound plays.
                    roll = true;
                    secondpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    curswipe = new Vector2((secondpos.x - firstpos.x), (secondpos.y - firstpos.y));
                    curswipe.Normalize();
                    hitme = false;
                    adcall.drsPlay();
                }
            }

            // While roll is set, both dice get new random targets every frame. Each die's position
            // is eased toward its target by a Lerp factor of deltaTime, and the second die is
            // first pushed to 800 units from the first along their current direction.
            if(roll)
            {
                //Movement for first dice
                curswipe = new Vector2(Random.Range(-750f, 50f), Random.Range(-750f, 750f));
                //Jittering for sec dice
                curswipe1 = new Vector2(Random.Range(-742.2f, 742.5f), Random.Range(-742.2f, 745.5f));

                intervalt += Time.deltaTime;
                totalt += Time.deltaTime;

                //Dice roll sprite
                if (intervalt >= .065f)
                {
                    // Every 0.065 s both dice show a random sprite. Integer Random.Range excludes
                    // the upper bound, so indices are 0..16 and each sprite array needs at least
                    // 17 entries. Subtracting 0.065 instead of zeroing keeps the rate steady when
                    // a frame overshoots.
                    curDie = Random.Range(0, 17);
                    die.sprite = Dice[curDie];
                    curDie1 = Random.Range(0, 17);
                    die1.sprite = Dice1[curDie1];
                    intervalt -= .065f;
                }

                //Reset the timer for interval and total 
                if (totalt >= 2)
                {
                    roll = false;
                    // After two seconds the final faces are drawn from 0..5, so the first six
                    // sprites must be the faces. Clearing roll makes this run once, and totalt
                    // stays until rollcomp resets it.
                    curDie = Random.Range(0, 6);
                    die.sprite = Dice[curDie];
                    curDie1 = Random.Range(0, 6);
                    die1.sprite = Dice1[curDie1];
                    move_enable = true;
                }

                //Movement for dice
                comp_obj.transform.position = Vector2.Lerp(comp_obj.transform.position, curswipe, Time.deltaTime);

                //Second dice
                die1_obj.transform.position = Vector2.Lerp((die1_obj.transform.position - comp_obj.transform.position).normalized * 800f + comp_obj.transform.position, curswipe1, Time.deltaTime);
            }

            //Move the player based on seccessful roll
            if (rollcomp)
            {
                // This runs on the frame after rollcomp is raised, because it comes before the
                // sleep check. Clearing move_enable stops the sleep check from raising rollcomp
                // again. The move is curDie + curDie1 + 1: faces 2 and 4 give 7, and the range is
                // 1 to 11.
                move_enable = false;
                intervalt = 0;
                totalt = 0;
                rollcomp = false;
                pcall.coinMove(curDie + curDie1 + 1);
            }

            //for gameObject does not collider the board area
            if (rp.IsSleeping() && move_enable)
            {
                // rp must be at rest, so a die still moving delays the move until physics puts it
                // to sleep.
                rollcomp = true;

            }
        }

        //second player roll
        else if(SetandGetcurpos.w_player > 0)
        {
            // Nothing in this class sets playerroll or exec true. This branch rolls only while
            // playerroll is set.
            if (playerroll)
            {
                    //Dice rolling image becomes face on player roll
                if ( exec)
                {
                    // Clearing exec at once means the sound and the random targets are chosen once
                    // per roll, whereas the player 0 branch picks new targets every frame.
                    exec = false;

                    adcall.drsPlay();
                    curswipe = new Vector2(Random.Range(-850f, 850f), Random.Range(-850f, 850f));
                    //Jittering for sec dice
                    curswipe1 = new Vector2(Random.Range(-842.2f, 842.5f), Random.Range(-842.2f, 845.5f));
                }

                intervalt += Time.deltaTime;
                totalt += Time.deltaTime;

                //Dice roll sprite
                if (intervalt >= .065f)
                {
                    curDie = Random.Range(0, 17);
                    die.sprite = Dice[curDie];
                    curDie1 = Random.Range(0, 17);
                    die1.sprite = Dice1[curDie1];
                    intervalt -= .065f;
                }

                //Reset the timer for interval and total 
                if (totalt >= 2)
                {
                    // The timing matches the player 0 branch. Here the second die is held 600
                    // units from the first instead of 800.
                    playerroll = false;
                    curDie = Random.Range(0, 6);
                    die.sprite = Dice[curDie];
                    curDie1 = Random.Range(0, 6);
                    die1.sprite = Dice1[curDie1];
                    move_enable = true;
                }

                //Movement for dice
                comp_obj.transform.position = Vector2.Lerp(comp_obj.transform.position, curswipe, Time.deltaTime);

                //Second dice
                die1_obj.transform.position = Vector2.Lerp((die1_obj.transform.position - comp_obj.transform.position).normalized * 600f + comp_obj.transform.position, curswipe1, Time.deltaTime);

            }

            //Move the player based on seccessful roll
            if (rollcomp)
            {
                move_enable = false;
                intervalt = 0;
                totalt = 0;
                rollcomp = false;
                // This is the same hand-off as the player 0 branch, sending curDie + curDie1 + 1
                // to coinMove one frame after the sleep check succeeds.
                pcall.coinMove(curDie + curDie1 + 1);
            }

            //for gameObject does not collider the board area
            if (rp.IsSleeping() && move_enable)
            {
                rollcomp = true;
                // playerroll is cleared again here, although the two-second timeout already
                // cleared it.
                playerroll = false;
            }
        }

       
    }
}

/*
 * Runs the two-dice roll of a networked game frame by frame. On the local turn (`w_player` 0), a
 * press that hits a rigidbody arms the roll and the release starts it. The dice sprites then cycle
 * for two seconds and final faces 0–5 are drawn. Once `rp` sleeps, the faces are sent to the peer
 * and the coin moves. On the other seat's turn, `NetworkSendandReceive` raises `playerroll` and
 * `exec` with received values, which this class animates, shows and moves by. Progress between
 * frames lives in static flags and in the two timers.
 */
using UnityEngine;

namespace Scripts.Network
{
    public class NetworkDiceRoll : MonoBehaviour
    {
        public GameObject comp_obj, p1_obj, eobj, die1_obj, e1obj;
        /// <summary>
        /// `rollcomp` and `move_enable` form a two-frame handshake: `move_enable` means the faces
        /// are final, and `rollcomp` means the coin should move now.
        /// </summary>
        public static bool rollcomp, move_enable;
        public static bool roll;
        /// <summary>
        /// `intervalt` counts time since the last sprite swap; `totalt` counts time since the roll
        /// began.
        /// </summary>
        public float intervalt, totalt;
        public Sprite[] Dice;
        public Sprite[] Dice1;
        /// <summary>
        /// These hold sprite indexes, not pip counts; the move distance is their sum plus one.
        /// </summary>
        public static int curDie;
        public static int curDie1;
        public MovePlayer pcall = null;
        public AudioManager adcall = null;
        public Vector2 firstpos, secondpos;
        public Vector2 curswipe, curswipe1;
        public SpriteRenderer die, die1;
        public Rigidbody rp, rp1;
        public static bool playerroll;
        public static bool exec;
        public static bool hitme = false;
        // Use this for initialization
        void Start()
        {
            rollcomp = false;
            move_enable = false;
            // Both components must sit on the object named `BoardpointsGroup`, or `Find` fails and
            // `Start` throws.
            pcall = GameObject.Find("BoardpointsGroup").GetComponent<MovePlayer>();
            adcall = GameObject.Find("BoardpointsGroup").GetComponent<AudioManager>();
        }

        // Update is called once per frame
        void Update()
        {
            if (SetandGetcurpos.w_player == 0)
            {
                // `GetMouseButton` is true on every held frame, so `firstpos` ends up as the last
                // held position and the timers keep resetting while the press lasts.
                if (Input.GetMouseButton(0))
                {
                    RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.rigidbody != null)
                        {
                            hitme = true;
                            intervalt = 0.0f;
                            totalt = 0.0f;
                        }
                    }

                    firstpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                }
                // A release counts only if some press frame hit a rigidbody; `hitme` is then
                // cleared so one press starts one roll.
                if (Input.GetMouseButtonUp(0))
                {
                    if (hitme == true)
                    {
                        roll = true;
                        secondpos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                        curswipe = new Vector2(secondpos.x - firstpos.x, secondpos.y - firstpos.y);
                        curswipe.Normalize();
                        hitme = false;
                        adcall.drsPlay();

                    }
                }
                if (roll == true)
                {
                    // New random targets are drawn every frame, so the dice wander rather than
                    // head for one point.
                    curswipe = new Vector2(Random.Range(-850f, 850f), Random.Range(-850f, 850f));
                    curswipe1 = new Vector2(Random.Range(-842.2f, 842.5f), Random.Range(-842.2f, 845.5f));
                    intervalt += Time.deltaTime; totalt += Time.deltaTime;
                    // Subtracting 0.065 rather than zeroing keeps the leftover time, so the swap
                    // rate holds under uneven frame times. The integer `Random.Range(0, 5)` gives
                    // only 0–4 while spinning.
                    if (intervalt >= 0.065f)
                    {
                        curDie = Random.Range(0, 5);
                        die.sprite = Dice[curDie];
                        curDie1 = Random.Range(0, 5);
                        die1.sprite = Dice1[curDie1];
                        intervalt -= 0.065f;
                    }
                    // After two seconds the exclusive upper bound 6 gives final indexes 0–5, and
                    // `move_enable` waits for `rp` to come to rest.
                    if (totalt >= 2.0f)
                    {
                        roll = false;
                        curDie = Random.Range(0, 6);
                        die.sprite = Dice[curDie];
                        curDie1 = Random.Range(0, 6);
                        die1.sprite = Dice1[curDie1];
                        move_enable = true;
                    }
                    // Lerping by `Time.deltaTime` moves only a fraction of the way per frame.
                    // `die1_obj` is first pulled to 700 units from `comp_obj` along its current
                    // direction, then lerped toward `curswipe1`.
                    comp_obj.transform.position = Vector2.Lerp(comp_obj.transform.position, curswipe, Time.deltaTime);
                    die1_obj.transform.position = Vector2.Lerp(((die1_obj.transform.position - comp_obj.transform.position).normalized * 700) + comp_obj.transform.position, curswipe1, Time.deltaTime);

                }
                // This runs one frame after the sleep check below sets `rollcomp`. Clearing
                // `move_enable` here stops that check from firing again, so the move happens once.
                // For example, indexes 2 and 3 give `coinMove(6)`.
                if (rollcomp == true)
                {
                    move_enable = false;
                    intervalt = 0.0f; totalt = 0.0f;
                    rollcomp = false;
                    // The faces are sent before the local move, so the peer receives the same
                    // indexes that drive this move.
                    NetworkSendandReceive.DicerollSend(curDie, curDie1);
                    pcall.coinMove(curDie + curDie1 + 1);
                }
                if (rp.IsSleeping() && move_enable)
                {
                    rollcomp = true;
                }
            }
            else if (SetandGetcurpos.w_player > 0)
            {
                // `exec` is consumed on the first frame, so the sound and targets are set up once
                // per received roll; the timers keep running after that.
                if (playerroll == true)
                {
                    if (exec == true)
                    {
                        exec = false;
                        adcall.drsPlay();
                        curswipe = new Vector2(Random.Range(-850f, 850f), Random.Range(-850f, 850f));
                        curswipe1 = new Vector2(Random.Range(-842.2f, 842.5f), Random.Range(-842.2f, 845.5f));
                    }
                    intervalt += Time.deltaTime; totalt += Time.deltaTime;
                    if (intervalt >= 0.065f)
                    {
                        curDie = Random.Range(0, 5);
                        die.sprite = Dice[curDie];
                        curDie1 = Random.Range(0, 5);
                        die1.sprite = Dice1[curDie1];
                        intervalt -= 0.065f;
                    }
                    if (totalt >= 2.0f)
                    {
                        playerroll = false;
                        // `curDie` is redrawn, but the sprites and the move use `dicev1` and
                        // `dicev2` from the peer, which are already limited to 0–5 on receipt.
                        curDie = Random.Range(0, 5);                        
                        die.sprite = Dice[NetworkSendandReceive.dicev1];
                        curDie1 = Random.Range(0, 5);
                        die1.sprite = Dice1[NetworkSendandReceive.dicev2];
                        move_enable = true;
                    }
                    comp_obj.transform.position = Vector2.Lerp(comp_obj.transform.position, curswipe, Time.deltaTime);
                    die1_obj.transform.position = Vector2.Lerp(((die1_obj.transform.position - comp_obj.transform.position).normalized * 700) + comp_obj.transform.position, curswipe1, Time.deltaTime);
                }
                if (rollcomp == true)
                {
                    move_enable = false;
                    intervalt = 0.0f; totalt = 0.0f;
                    rollcomp = false;
                    pcall.coinMove(NetworkSendandReceive.dicev1 + NetworkSendandReceive.dicev2 + 1);
                }
                if (rp.IsSleeping() && move_enable)
                {
                    // `playerroll` is cleared as well, so the animation stops even if the
                    // rigidbody went to sleep early.
                    rollcomp = true;
                    playerroll = false;
                }
            }
        }
    }
}

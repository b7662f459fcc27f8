/*
 * Drives a character Animator through the integer parameter whatani, with wobj remembering which
 * transition was last requested. Each public method switches on wobj, sets whatani and moves wobj
 * to the state that follows. A method with no case for the current wobj changes nothing.
 * MovePlayer.whichAnim calls these methods by numeric code.
 */
using UnityEngine;
public class Myanimation : MonoBehaviour
{
    private enum whatAnim { RRtoRI, LRtoLI, RItoRR, LItoLR,RRtoLI,LRtoRI,RRtoLR,LRtoRR};
    public Animator vin;
    whatAnim wobj;
    // Start is called before the first frame update
    void Start()
    {
        // The starting state is whatani 7 with wobj RItoRR, so the first stidle call sets 0.
        vin = GetComponent<Animator>();
        vin.SetInteger("whatani", 7);
        wobj = whatAnim.RItoRR;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Repeated calls alternate: RItoRR sets 0 and moves to RRtoRI, whose next call sets 7 and
    /// returns to RItoRR. LItoLR and LRtoLI pair the same way with 5 and 4.
    /// </summary>
    public void stidle()
    {
        Debug.Log("straight:" + wobj);
        switch(wobj)
        {
            case whatAnim.RItoRR:
                vin.SetInteger("whatani", 0);
                wobj = whatAnim.RRtoRI;
                break;

            case whatAnim.LItoLR:
                vin.SetInteger("whatani", 5);
                wobj = whatAnim.LRtoLI;
                break;

            case whatAnim.RRtoRI:
                vin.SetInteger("whatani", 7);
                Debug.Log("Rightidle");
                wobj = whatAnim.RItoRR;
                break;

            case whatAnim.LRtoLI:
                vin.SetInteger("whatani", 4);
                wobj = whatAnim.LItoLR;
                break;
        }
    }
    /// <summary>
    /// From RRtoRI this sets 8 and moves to LRtoLI. From LRtoLI it sets 3 and moves to RItoRR.
    /// </summary>
    public void csidle()
    {
        Debug.Log("cros:" + wobj);
        switch (wobj)
        {
            

            case whatAnim.RRtoLI:
                vin.SetInteger("whatani", 8);
                wobj = whatAnim.LItoLR;
                break;

            case whatAnim.LRtoRI:
                vin.SetInteger("whatani", 3);
                wobj = whatAnim.RItoRR;
                break;

            case whatAnim.LRtoLI:
                vin.SetInteger("whatani", 3);
                wobj = whatAnim.RItoRR;
                break;

            case whatAnim.RRtoRI:
                vin.SetInteger("whatani", 8);
                wobj = whatAnim.LRtoLI;
                break;
        }
    }
    /// <summary>
    /// From RRtoRI this sets 9 and moves to LRtoLI, and from LRtoLI it sets 10 and moves back, so
    /// repeated calls alternate.
    /// </summary>
    public void running()
    {
        Debug.Log("rung:" + wobj);
        switch (wobj)
        {
            case whatAnim.RRtoLR:
                vin.SetInteger("whatani", 9);
                wobj = whatAnim.LRtoLI;
                break;

            case whatAnim.LRtoRR:
                vin.SetInteger("whatani", 10);
                wobj = whatAnim.RRtoRI;
                break;

            case whatAnim.RRtoRI:
                vin.SetInteger("whatani", 9);
                wobj = whatAnim.LRtoLI;
                break;

            case whatAnim.LRtoLI:
                vin.SetInteger("whatani", 10);
                wobj = whatAnim.RRtoRI;
                break;
        }
    }

    /// <summary>
    /// This acts only from RItoRR (sets 1) or LItoLR (sets 6); any other state ignores the call.
    /// </summary>
    public void idletorun()
    {
        Debug.Log("Coming:" + wobj);
        switch (wobj)
        {
            case whatAnim.RItoRR:
                vin.SetInteger("whatani", 1);
                wobj = whatAnim.LRtoLI;
                break;

            case whatAnim.LItoLR:
                vin.SetInteger("whatani", 6);
                wobj = whatAnim.RRtoRI;
                break;
        }
    }

    /// <summary>
    /// Swaps between the two idle states: RItoRR sets 11 and goes to LItoLR, and LItoLR sets 3 and
    /// returns to RItoRR.
    /// </summary>
    public void idletoidle()
    {
        Debug.Log("itoi"+wobj);
        switch (wobj)
        {
            case whatAnim.LItoLR:
                vin.SetInteger("whatani", 3);
                wobj = whatAnim.RItoRR;
                break;

            case whatAnim.RItoRR:
                vin.SetInteger("whatani",11);
                Debug.Log("BINGO....");
                wobj = whatAnim.LItoLR;
                break;
                
        }
        Debug.Log("itoiend" + wobj);
    }

    /// <summary>
    /// Reasserts the clip for the current idle state (7 or 4) without changing wobj.
    /// </summary>
    public void idle()
    {
        Debug.Log("idle" + wobj);
        switch (wobj)
        {
            case whatAnim.RItoRR:
                vin.SetInteger("whatani", 7);
                wobj = whatAnim.RItoRR;
                break;

            case whatAnim.LItoLR:
                vin.SetInteger("whatani", 4);
                wobj = whatAnim.LItoLR;
                break;
            
        }
    }

    /// <summary>
    /// This is unconditional: it sets 8 and leaves wobj at LItoLR whatever the prior state.
    /// </summary>
    public void snake112()
    {
        vin.SetInteger("whatani", 8);
        wobj = whatAnim.LItoLR;
    }
}

/*
 * Drives an Animator by writing an integer `w_anim` code, chosen from a small state kept in
 * `wobj`. Each public method stands for one kind of step and reads the current `wobj`. It then
 * sets a code and the next `wobj`; a state missing from its switch leaves both untouched. Only
 * four states are ever assigned: `RItoRR`, `RRtoRI`, `LItoLR` and `LRtoLI`. Callers therefore have
 * to call the step that matches the current state, or the call is silently ignored.
 */
using UnityEngine;

public class CompAnimation : MonoBehaviour {

    enum whatAnim { RRtoRI, LRtoLI, RItoRR, LItoLR, RRtoLI, LRtoRI, RRtoLR, LRtoRR };
    private whatAnim wobj;
    public Animator vin;
	// Use this for initialization
	void Start () {
        vin = GetComponent<Animator>();
        // The Animator starts at code 7 with state `RItoRR`, which matches what `idle` re-sends
        // for that state.
        vin.SetInteger("w_anim", 7);
        wobj = whatAnim.RItoRR;

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Toggles within a pair: `RItoRR` sends 0 and goes to `RRtoRI`, and the next call sends 7 and
    /// returns; `LItoLR`/`LRtoLI` alternate with codes 5 and 4.
    /// </summary>
    public void stidle()
    {
        Debug.Log("straight:" + wobj);
        switch(wobj)
        {
            case whatAnim.RItoRR: vin.SetInteger("w_anim", 0);wobj = whatAnim.RRtoRI;break;
            case whatAnim.LItoLR: vin.SetInteger("w_anim", 5);wobj = whatAnim.LRtoLI;break;
            case whatAnim.RRtoRI: vin.SetInteger("w_anim", 7);wobj = whatAnim.RItoRR; break;
            case whatAnim.LRtoLI: vin.SetInteger("w_anim", 4);wobj = whatAnim.LItoLR; break;
               
        }
    }
    
    /// <summary>
    /// Acts only in the `RRtoRI` and `LRtoLI` states: `RRtoRI` sends 8 and goes to `LRtoLI`, while
    /// `LRtoLI` sends 3 and goes to `RItoRR`.
    /// </summary>
    public void csidle()
    {
        Debug.Log("cros:" + wobj);
        switch (wobj)
        {
            case whatAnim.RRtoLI: vin.SetInteger("w_anim", 8); wobj = whatAnim.LItoLR; break;
            case whatAnim.LRtoRI: vin.SetInteger("w_anim", 3);wobj = whatAnim.RItoRR; break;
            case whatAnim.LRtoLI: vin.SetInteger("w_anim", 3); wobj = whatAnim.RItoRR; break;
            case whatAnim.RRtoRI: vin.SetInteger("w_anim", 8); wobj = whatAnim.LRtoLI; break;
        }
    }

    /// <summary>
    /// Alternates `RRtoRI` (code 9, to `LRtoLI`) and `LRtoLI` (code 10, to `RRtoRI`), so repeated
    /// calls swap between 9 and 10.
    /// </summary>
    public void running()
    {
        Debug.Log("rung:" + wobj);
        switch (wobj)
        {
            case whatAnim.RRtoLR: vin.SetInteger("w_anim", 9);wobj = whatAnim.LRtoLI; break;
            case whatAnim.LRtoRR: vin.SetInteger("w_anim", 10); wobj = whatAnim.RRtoRI; break;
            case whatAnim.RRtoRI: vin.SetInteger("w_anim", 9); wobj = whatAnim.LRtoLI; break;
            case whatAnim.LRtoLI: vin.SetInteger("w_anim", 10); wobj = whatAnim.RRtoRI; break;
        }
    }

    /// <summary>
    /// Acts only in the `RItoRR` and `LItoLR` states, moving them into the pair that `running` and
    /// `stidle` use.
    /// </summary>
    public void idletorun()
    {
        Debug.Log("Coming:" + wobj);
        switch(wobj)
        {
            case whatAnim.RItoRR: vin.SetInteger("w_anim", 1); wobj = whatAnim.LRtoLI; break;
            case whatAnim.LItoLR: vin.SetInteger("w_anim", 6); wobj = whatAnim.RRtoRI; break;
        }
    }
   
    
    /// <summary>
    /// Swaps sides: `RItoRR` sends 11 and goes to `LItoLR`, and `LItoLR` sends 3 and goes back.
    /// </summary>
    public void idletoidle()
    {
        Debug.Log("itoi" + wobj);
        switch (wobj)
        {
            case whatAnim.LItoLR: vin.SetInteger("w_anim", 3); wobj = whatAnim.RItoRR; break;
            case whatAnim.RItoRR: vin.SetInteger("w_anim", 11); wobj = whatAnim.LItoLR; break;
        }
    }

    /// <summary>
    /// Re-sends the current state's code (7 or 4) without changing `wobj`.
    /// </summary>
    public void idle()
    {
        Debug.Log("idle" + wobj);
        switch (wobj)
        {
            case whatAnim.RItoRR: vin.SetInteger("w_anim", 7); wobj = whatAnim.RItoRR; break;
            case whatAnim.LItoLR: vin.SetInteger("w_anim", 4); wobj = whatAnim.LItoLR; break;
        }
    }

    /// <summary>
    /// Sets code 8 and `LItoLR` whatever the current state is, so it also resyncs `wobj`.
    /// </summary>
    public void snake112(){
        vin.SetInteger("w_anim", 8);
        wobj = whatAnim.LItoLR;
    }

}

/*
 * Animates the current player's coin down a snake. coinSnakeMove records the square where the bite
 * happened and the destination square bitepos, and Update then eases the coin toward one waypoint
 * object of the matching snake array per second. When the waypoint counter s reaches bited, the
 * slide ends: the square becomes bitepos, MovePlayer.my_curpos is updated, and
 * ChangeTurn.turnChange runs on the BoardpointsGroup component. The square and player index are
 * shared through SetandGetcurpos statics, and w_snake is static too.
 */
using UnityEngine;

public class SnakeCheck : MonoBehaviour {

	public int bitepos, bited, s;
	public float interva_st, total_st;
	public GameObject[] snake17, snake26, snake43, snake47, snake55, snake59, snake75, snake97, snake106
	, snake111, snake113, snake119, snake121,coin;
	public bool snake_bited, snake;
	/// <summary>
	/// Static, so it is shared by every SnakeCheck instance. It holds the square where the bite
	/// started and selects the waypoint array that Update follows.
	/// </summary>
	public static int w_snake = 0;
	public int targetpos;
	public int nextpos;
	public ChangeTurn p_call;

	void Start () {
		targetpos = 0;
		nextpos = 0;
		// An object named BoardpointsGroup with a ChangeTurn component must exist; otherwise Find
		// returns null and GetComponent throws.
		p_call = GameObject.Find ("BoardpointsGroup").GetComponent<ChangeTurn>();
	}

	void Update () {
		if (snake_bited) {
			interva_st += Time.deltaTime;
			total_st += Time.deltaTime;
			// interva_st is reset only together with total_st, so each one-second segment begins
			// with a 0.02 s pause before the coin moves.
			if (interva_st >= 0.02f) {

				if(w_snake == 16)
				{
					Debug.Log("s:"+s);
					// A Lerp factor of deltaTime*10 covers a fraction of the remaining distance
					// each frame, about 0.17 at 60 fps, so the coin eases toward waypoint s
					// instead of moving at a fixed speed.
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake17[s].transform.position,
					                                                 Time.deltaTime * 10);
					// bited is the value s must reach for the slide to end. With 1, the coin heads
					// to waypoint 0 and then to waypoint 1, over about two seconds.
					bited = 1;
				}
					if(w_snake == 25)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake26[s].transform.position,
					                                                 Time.deltaTime * 10);
					bited = 2;
				}
					if(w_snake == 42)
				{
					Debug.Log("s43:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake43[s].transform.position,
					                                                 Time.deltaTime * 10);
					bited = 2;
				}
				if(w_snake == 46)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake47[s].transform.position,
					                                                 Time.deltaTime * 10);
					bited = 2;
				}
				if(w_snake == 54)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake55[s].transform.position,
					                                                 Time.deltaTime * 10);
					bited = 2;
				}

				if(w_snake == 58)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake59[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 5;
				}
				if(w_snake == 74)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake75[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 7;
				}
				if(w_snake == 96)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake97[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 4;
				}
				if(w_snake == 105)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake106[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 9;
				}

				if(w_snake == 110)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake111[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 2;
				}

				if(w_snake == 112)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake113[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 2;
				}

				if(w_snake == 118)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake119[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 3;
				}
				if(w_snake == 120)
				{
					Debug.Log("s:"+s);
					coin[SetandGetcurpos.w_player].transform.position = Vector2.Lerp (coin[SetandGetcurpos.w_player].transform.position, snake121[s].transform.position,
					                                                  Time.deltaTime * 10);
					bited = 2;
				}


			}
		}

		// Reached only after a full second of sliding, since total_st grows only while snake_bited
		// is set.
		if(total_st >= 1.0f)
		{
				interva_st=0;
				total_st=0;
			if(s == bited && snake)
			{
				snake = false;
				snake_bited = false;
				// These are set to bitepos-1 because the unconditional increment below brings
				// nextpos and curpos up to bitepos. For example, square 16 gives bitepos 6:
				// nextpos becomes 5 here and then 6.
				targetpos = bitepos-1;
				nextpos = bitepos-1;
				Debug.Log("ex");
				SetandGetcurpos.curpos = bitepos;
			    // my_curpos holds a zero-based square index, hence curpos-1.
			    MovePlayer.my_curpos[SetandGetcurpos.w_player] = SetandGetcurpos.curpos-1;
		     	p_call.turnChange();
			}

	
			// Runs on every segment, whether or not the slide finished: s moves on to the next
			// waypoint and curpos steps one square.
			nextpos++;
			s++;
			SetandGetcurpos.curpos = nextpos;
			Debug.Log("Nextpos:"+nextpos);
		}
	}

	/// <summary>
	/// Starts a slide by resetting the waypoint counter and looking up the targetpos offset and the
	/// bitepos destination for square val. A val outside the listed cases leaves both values
	/// unchanged but still sets snake_bited.
	/// </summary>
	public void coinSnakeMove(int val)
	{
		snake_bited = true;
		s = 0;
			switch (val)
			{
					case 16 : targetpos = SetandGetcurpos.curpos + 1; bitepos = 6;
							break;

					case 25 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 3;
							break;

					case 42 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 21;
					break;

					case 46 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 25;
					break;

					case 54 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 33;
					break;

					case 58 : targetpos = SetandGetcurpos.curpos + 5; bitepos = 8;
					break;

					case 74 : targetpos = SetandGetcurpos.curpos + 7; bitepos = 10;
					break;

					case 96 : targetpos = SetandGetcurpos.curpos + 3; bitepos = 73;
					break;

					case 105 : targetpos = SetandGetcurpos.curpos + 10; bitepos = 1;
					break;

					case 110 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 89;
					break;

					case 112 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 109;
					break;

					case 118 : targetpos = SetandGetcurpos.curpos + 3; bitepos = 95;
					break;

					case 120 : targetpos = SetandGetcurpos.curpos + 2; bitepos = 99;
					break;
						

			}

			// nextpos and w_snake take the current square from SetandGetcurpos rather than from
			// val, and Update picks the waypoint array by w_snake.
			nextpos = SetandGetcurpos.curpos;
			snake = true;
			w_snake = nextpos;
		Debug.Log ("w_snake" + w_snake);

	}

}

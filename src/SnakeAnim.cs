/*
 * Spins seven snake objects in a repeating half-second cycle: stime accumulates frame time,
 * rotation runs on each frame while it is between 0.3 and 0.5, and it then resets to zero.
 */
using UnityEngine;

public class SnakeAnim : MonoBehaviour {

	public GameObject snake17, snake26, snake43, snake47, snake55, snake59,
	snake75, snake97, snake106, snake111, snake113, snake119, snake121;
	public bool anim;
	public float stime;
	public float inttime;


	void Start () {

	}
	

	void Update () {
		DancingSnake();
	}

	public void DancingSnake()
	{
			stime += Time.deltaTime;

			if (stime >= 0.3f) {
				// Rotate takes degrees per call and runs once per frame, so the spin speed depends
				// on the frame rate.
				snake17.transform.Rotate(20, 60, 0);
				snake26.transform.Rotate(30, 50, 0);
				snake43.transform.Rotate(50, 70, 0);
				snake47.transform.Rotate(40, 80, 0);
				snake55.transform.Rotate(60, 20, 0);
				snake59.transform.Rotate(80, 30, 0);
				snake75.transform.Rotate(70, 40, 0);
				
			}

			if (stime >= 0.5f) {
			stime = 0.0f;
			}

	}
}

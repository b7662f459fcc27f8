/*
 * Fades the splash sprite's alpha in with SmoothStep after Start. Three seconds later, fadout
 * stops the fade and loads the scene at build index 1.
 */
using UnityEngine;

public class splashscreen : MonoBehaviour
{
	float startTime;
	public SpriteRenderer sprite;
	public bool changeme;
	public float minimum = 0.45f;
	public float maximum  = 1f;
	public float duration = 7f ;
	

	void Start () 
	{
		startTime = Time.time;
		Invoke ("fadout", 3);
		Invoke ("startme", 4);
	}

	void Update() 
	{
				if (changeme == true) {
						
				}
				else {
						// SmoothStep clamps t to 0–1, so the alpha eases from 0.45 to 1 over the
						// first second and then holds.
						float t = (Time.time - startTime);
						sprite.color = new Color (1f, 1f, 1f, 
			                         Mathf.SmoothStep (minimum, maximum, t));
				}
		}

	void fadout()
	{
		changeme = true;
		Application.LoadLevel (1);
		}

}

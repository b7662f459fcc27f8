using UnityEngine;

public class _script_f_screen : MonoBehaviour {

	public Camera cam;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1080f / 1800f;
	}
}

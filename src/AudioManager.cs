using UnityEngine;

public class AudioManager : MonoBehaviour {
    public AudioSource drs, pms;
    // Use this for initialization
    void Start () {
        drs = drs.GetComponent<AudioSource>();
        pms = pms.GetComponent<AudioSource>();
        drs.Stop();pms.Stop();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void drsPlay()
    {
        drs.Play();
    }
    public void pmsPlay()
    {
        pms.Play();
    }
}

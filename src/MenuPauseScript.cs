using UnityEngine;
using UnityEngine.UI;

public class MenuPauseScript : MonoBehaviour
{
    public Image pausedImg;
    public Sprite[] paseme;
    public static bool paused = false;
    // Start is called before the first frame update
    void Start()
    {
        paused = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Pause the game because of user escape
    public void PausetheGame()
    {
        paused = !paused;
        if (paused)
        {
            pausedImg.sprite = paseme[1];
            Time.timeScale = 0f;
        }
        else
        {
            pausedImg.sprite = paseme[0];
            Time.timeScale = 1f;
        }
    }
}

/*
 * Drives the end-of-game UI. Wincheck sets win, after which Update eases a win or loss panel
 * toward panobj on each frame; the panel is chosen by MainMenuScript.game_mode and the winning
 * player index. Escape shows the exit panel, and the button handlers reload scenes, hide that
 * panel or quit. The leaderboard and interstitial components come from the NetconnectScript object
 * at Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Scripts;

public class UI_script : MonoBehaviour {
	public GameObject winpanelNB;
	public GameObject lossPanelNB ;
	public bool win;
	public  bool pause;
	public GameObject losspanel ;
	public  GameObject pobj;
	public  GameObject panobj;
	public GameObject Exitpanel;
	public string scene = "MainMenuScene";
	public intersial inadcall;
	public LeadAndAchive lacall;
	void Start () {
		// Both components must be on an object named NetconnectScript; otherwise Find returns null
		// and GetComponent throws.
		lacall = GameObject.Find ("NetconnectScript").GetComponent<LeadAndAchive>();
		inadcall = GameObject.Find("NetconnectScript").GetComponent<intersial> ();
	}

	void Update () {

		if(win == true)
		{

						// In mode 0, a win by player 0 shows pobj and a win by any other player
						// shows losspanel; mode 1 uses the NB panels instead.
						if (MainMenuScript.game_mode == 0) {
			
								if (SetandGetcurpos.w_player == 0) {
										// A factor of deltaTime*3 moves the panel about a
										// twentieth of the remaining distance per frame at 60 fps,
										// easing it in for as long as win stays true.
										pobj.transform.position = Vector2.Lerp (pobj.transform.position, panobj.transform.position,
					                                        Time.deltaTime * 3);
								} else {
										losspanel.transform.position = Vector2.Lerp (losspanel.transform.position, panobj.transform.position,
					                                             Time.deltaTime * 3);
								}
						} else if (MainMenuScript.game_mode == 1) {
								if(SetandGetcurpos.w_player == 0)
								{
									winpanelNB.transform.position = Vector2.Lerp (winpanelNB.transform.position, panobj.transform.position,
																				  Time.deltaTime * 3);
									// This is cleared on every frame while win holds, not just
									// once.
									ChangeTurn.gamewin=false;
									}
								else{
									lossPanelNB.transform.position = Vector2.Lerp (lossPanelNB.transform.position, panobj.transform.position,
				                                                       Time.deltaTime * 3);
									ChangeTurn.gamewin = false;
									}
								}
				}
				// GetKey is true on every frame the key is held, so the panel is re-shown
				// repeatedly; NoExit hides it again.
				if (Input.GetKey (KeyCode.Escape)) {
					Exitpanel.SetActive(true);
				}
    }


		/// <summary>
		/// Each call adds score and requests a new interstitial. In mode 0 only a win by player 0
		/// scores and reports to Play Games, while mode 1 adds 800 whoever wins
		/// and reports the multi score to the network leaderboard and achievements.
		/// </summary>
		public void Wincheck()
			{
				win = true;
					if(MainMenuScript.game_mode == 0)
					{
						if (SetandGetcurpos.w_player == 0) {
							MainMenuScript.solo_score += 500;
							lacall.AchiveUpdate();
							lacall.leaderUpdated();
							}
						inadcall.RequestInterstitial ();
					}
			
					else if(MainMenuScript.game_mode == 1)
					{
						MainMenuScript.multi_score += 800;
						lacall.AchiveUpdateNW();
						lacall.leaderUpdatedNW();
						inadcall.RequestInterstitial ();
					}
			
		}
				public void reStart()
				{
					// Reloads the board scene named by MainMenuScript.groundscene.
					SceneManager.LoadScene(MainMenuScript.groundscene);
				}	
			
				public void Exit()
				{
					Application.Quit(); 
				}

				public void Home()
				{
					SceneManager.LoadScene(MainMenuScript.menuscene);
				}

				public void NWHome()
				{
					SceneManager.LoadScene(MainMenuScript.net_menu_scene);
				}

				public void NoExit()
				{
					Exitpanel.SetActive(false);
				}

	}

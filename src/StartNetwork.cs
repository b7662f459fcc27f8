/*
 * Sets up Google Play Games for the network scene and signs in one second later. Its UI handlers
 * start a quick game, an invite screen or the invitation inbox through `NetController`. An
 * auto-accepted invitation is accepted with a fresh `NetController` listener. When the static
 * `connectRoom` flag goes up, `Update` collects the connected participants' names and picks this
 * device's seat. It then hides the connect panel and requests a banner ad.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

public class StartNetwork : MonoBehaviour {

   public const string netscene = "NetworkPlayground";
   public string id, mes;
   public byte[] message;
   private NetController listener;
   public admob adcall;
   private Invitation mIncomingInvitation = null;
   public GameObject netpanel;
    public static int my_participantid;
    /// <summary>
    /// Filled in the order `GetConnectedParticipants` returns; `ChangeTurn` indexes it by `my_id`
    /// to build turn messages.
    /// </summary>
    public static string[] names;
    public static bool connectRoom = false;
    public ChangeTurn ctcall;
    /// <summary>
    /// 0 when this device's display name is first in `names`, otherwise 1.
    /// </summary>
    public static int my_id;
    public bool quick;
    // Use this for initialization
    void Start () {
        quick = false;
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true; // debug output PLEASE!
        PlayGamesPlatform.Activate();
        // The delegate is registered right after activation, so invitations that arrive while
        // signing in are still delivered.
        PlayGamesPlatform.Instance.RegisterInvitationDelegate(OnInvitationReceived);
        netpanel.SetActive(true);
        // `Start` needs objects named `BoardpointsGroup` and `NetconnectScript` that carry these
        // components, or it throws.
        ctcall = GameObject.Find("BoardpointsGroup").GetComponent<ChangeTurn>();
        adcall = GameObject.Find("NetconnectScript").GetComponent<admob>();
        connectRoom = false;
        Invoke("Signin", 1.0f);
    }

  // Update is called once per frame
  void Update () {
    // The flag is cleared before handling, so each raise runs `getAllParticpantsID` exactly once,
    // on the next frame.
    if (connectRoom)
        {
            connectRoom = false;
            getAllParticpantsID();
        }
    }

    public void Signin()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
              
            }
        });
    }

    public void QuickplayCall()
    {
        NetController.QuickGame();
        quick = true;
    }

    public void CreateInvCall()
    {
        NetController.CreateInviScr();
    }

    public void InboxCall()
    {
      NetController.InboxTOAccept();
    }

    public void logOut()
    {
        SceneManager.LoadScene(MainMenuScript.menuscene);
    }



    public void OnInvitationReceived(Invitation invitation, bool shouldAutoAccept)
    {
        // Only auto-accepted invitations join a room here; any other invitation is just stored in
        // `mIncomingInvitation`.
        if (shouldAutoAccept)
        {
            listener = new NetController();
            PlayGamesPlatform.Instance.RealTime.AcceptInvitation(invitation.InvitationId, listener);
        }
        else
        {
            mIncomingInvitation = invitation;
            if (mIncomingInvitation != null)
            {
                string inviterName = ((mIncomingInvitation.Inviter != null) && (mIncomingInvitation.Inviter.DisplayName != null)) ?
                    mIncomingInvitation.Inviter.DisplayName : "Someone";
            }
        }
    }
    public void getAllParticpantsID()
    {
      int j = 0;
      // The array has five slots, so more than five connected participants would overflow it.
      names = new string[5];
      Participant myself = PlayGamesPlatform.Instance.RealTime.GetSelf();
      string myname = myself.DisplayName;
        List<Participant> allplayers = PlayGamesPlatform.Instance.RealTime.GetConnectedParticipants();
        foreach (Participant p in allplayers)
        {
            names[j] = p.DisplayName;
            j++;
        }

        // Seats are decided by comparing display names, not participant ids. Seat 0 calls
        // `networkTurnChange(0)`, which after the increment gives seat 1 the first move two
        // seconds later.
        if (myname == names[0])
        {
            ctcall.networkTurnChange(0);
            my_id = 0; netpanel.SetActive(false);
        } else {
            my_id = 1; netpanel.SetActive(false);
        }

        // The banner is requested only after seats are set, once per room connection.
        adcall.RequestBannerBot();
    }
}

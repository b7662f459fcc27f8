/*
 * Sets up Google Play Games with Google+ required, then signs the local user in one second later.
 * It posts `MainMenuScript`'s static solo and multi scores to two leaderboards and to tiered
 * achievements. Each achievement method picks one tier from the band the score is in. When the
 * unlock callback reports success, a bonus is added to that same static score, which can push it
 * into the next band on a later call. Results of score reports and failed sign-ins are dropped.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace Scripts
{
	public class LeadAndAchive : MonoBehaviour
	{
		// Use this for initialization
        void Start()
        {
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                .RequireGooglePlus()
            .Build();

            // The configuration must be passed before `Activate` makes Play Games the `Social`
            // platform that the methods below use.
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();
            // `Invoke` finds the method by its string name, so renaming `loginGP` silently stops
            // sign-in; the one-second delay comes after activation.
            Invoke("loginGP", 1);
        }

        public void loginGP()
        {
            // Only success is logged; on failure nothing retries, and later `Social` calls run
            // without a signed-in user.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Debug.Log("Success");
                }
            });
        }
        public void leaderUpdated()
        {
            // The callback is empty, so a failed report leaves no trace and is not retried.
            Social.ReportScore(MainMenuScript.solo_score, "YOUR_LEADERBOARD_ID_1", (bool success) =>
            {
            });
        }
        public void leaderUpdatedNW()
        {
            Social.ReportScore(MainMenuScript.multi_score, "YOUR_LEADERBOARD_ID_2", (bool success) =>
           {
           });
        }
        public void leaderShow()
        {
            Social.ShowLeaderboardUI();
        }

        public void AchiveUpdate()
        {
            // The bands are open at 1000: exactly 1000 matches no tier, and scores of 1000 or less
            // report nothing.
            if (MainMenuScript.solo_score > 1000 && MainMenuScript.solo_score < 2000)
            {
                // The bonus is added every time the callback succeeds. A score of 1500 becomes
                // 1700, and a later call still in this band reports again and can add another 200.
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, (bool success) => { if (success == true) { MainMenuScript.solo_score += 200; } });
            }
            else if (MainMenuScript.solo_score >= 2000 && MainMenuScript.solo_score < 3000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, (bool success) => { if (success == true) { MainMenuScript.solo_score += 300; } });
            }
            else if (MainMenuScript.solo_score >= 3000 && MainMenuScript.solo_score < 4000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0, (bool success) => { if (success == true) { MainMenuScript.solo_score += 400; } });
            }
            else if (MainMenuScript.solo_score >= 4000 && MainMenuScript.solo_score < 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0, (bool success) => { if (success == true) { MainMenuScript.solo_score += 500; } });
            }
            // This is a separate `if`, not part of the chain. It needs more than 5000, so exactly
            // 5000 matches no tier.
            if (MainMenuScript.solo_score > 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0, (bool success) => { if (success == true) { MainMenuScript.solo_score += 600; } });
            }
        }
        /// <summary>
        /// Mirrors `AchiveUpdate` for `multi_score` with its own achievement ids, using the same
        /// bands and bonuses.
        /// </summary>
        public void AchiveUpdateNW()
        {
            if (MainMenuScript.multi_score > 1000 && MainMenuScript.multi_score < 2000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_6", 100.0, (bool success) => { if (success == true) { MainMenuScript.multi_score += 200; } });
            }
            else if (MainMenuScript.multi_score >= 2000 && MainMenuScript.multi_score < 3000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_7", 100.0, (bool success) => { if (success == true) { MainMenuScript.multi_score += 300; } });
            }
            else if (MainMenuScript.multi_score >= 3000 && MainMenuScript.multi_score < 4000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_8", 100.0, (bool success) => { if (success == true) { MainMenuScript.multi_score += 400; } });
            }
            else if (MainMenuScript.multi_score >= 4000 && MainMenuScript.multi_score < 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_9", 100.0, (bool success) => { if (success == true) { MainMenuScript.multi_score += 500; } });
            }
            if (MainMenuScript.multi_score > 5000)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_10", 100.0, (bool success) => { if (success == true) { MainMenuScript.multi_score += 600; } });
            }
        }
        public void achieve()
        {
            Debug.Log("Achivement");
            Social.ShowAchievementsUI();
        }
	}
}

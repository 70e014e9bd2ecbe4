/*
 * Wraps Google Play Games through Unity's Social API. Initialize builds a default configuration
 * and activates the Play Games platform. When not signed in, ShowLeaderboard and ShowAchievements
 * record a pending request and authenticate; AuthenticationComplete then runs one pending action,
 * while AuthenticationFailed drops them all. Scores are reported only when signed in, and
 * achievement unlock results are passed to cLeaderboards with the id mapped back to its index.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class cGameServiceGoogle :MonoBehaviour
{

    private static bool autoOpenLeaderboard = false;
    private static bool autoOpenAchievements;
    public static bool autoCheckForAchievements;
    
    public cGameServiceGoogle()
    {

    }

    public void Initialize()
    {
        PlayGamesClientConfiguration config = new
            PlayGamesClientConfiguration.Builder()
                .Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;


        // Activate makes Play Games the platform behind Social, so the Social calls below go to
        // it; Initialize has to run before them.
        PlayGamesPlatform.Activate();
    }


    public void Authenticate()
    {
        if (!Social.localUser.authenticated)
        {
            // The result arrives later through this callback; the log line below runs right after
            // the request is made.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    AuthenticationComplete();
                }
                else
                {
                    AuthenticationFailed();
                }
            });
            Debug.Log("...ERRORR... Authenticating.");
        }
        else
        {
            Debug.Log(" ...ERROR... Already authenticated.");
        }
    }



    public void AuthenticationComplete()
    {
        Debug.Log("...ERRORR... Authentication Complete.");
        // Pending actions run in priority order, one per sign-in: leaderboard, then achievements,
        // then the achievement check; the others stay set.
        if (autoOpenLeaderboard)
        {
            autoOpenLeaderboard = false;
            ShowLeaderboard();
        }
        else if (autoOpenAchievements)
        {
            autoOpenAchievements = false;
            ShowAchievements();
        }
        else if (autoCheckForAchievements)
        {
            autoCheckForAchievements = false;
            cLeaderboards.CheckForAchievements();
        }
    }


    public void AuthenticationFailed()
    {
        Debug.Log("...ERRORR... Authentication Failed.");
        // A failed sign-in cancels every pending action, so a later success does not open anything
        // that was not asked for.
        autoOpenLeaderboard = false;
        autoOpenAchievements = false;
        autoCheckForAchievements = false;
    }

    public void ShowLeaderboard()
    {
        if (!Social.localUser.authenticated)
        {
            autoOpenLeaderboard = true;
            Debug.Log("...ERRORR... Gonaa authenticate.");
            Authenticate();
            return;
        }

        PlayGamesPlatform.Instance.ShowLeaderboardUI("GOOGLE_LEADERBOARD_ID");
    }

    public void ShowAchievements()
    {
        if (!Social.localUser.authenticated)
        {
            autoOpenAchievements = true;
            Debug.Log("...ERRORR... Gonaa authenticate.");
            Authenticate();
            return;
        }
        PlayGamesPlatform.Instance.ShowAchievementsUI();
    }

    

    public void ReportScore(int score)
    {
        if (Social.localUser.authenticated)
        {
            // The success flag is ignored, so a failed report is neither retried nor shown.
            Social.ReportScore(score, "GOOGLE_LEADERBOARD_ID", (bool success) => {
            });
        }
    }



    public void UnlockAchievement(int id)
    {
        // Unlike ReportScore, there is no sign-in check here; the callback result is forwarded
        // either way.
        Social.ReportProgress(gConstants.achievementIds[id], 100.0,
            success =>
        {
            if (success)
            {
                unlockAchievementSucceededEvent(gConstants.achievementIds[id], true);
            }
            else
            {
                unlockAchievementFailedEvent(gConstants.achievementIds[id], "error unlocking achievement");
            }
        });
    }
    
    void unlockAchievementFailedEvent(string achievementId, string error)
    {
        cLeaderboards.unlockAchievementFailedEvent();
    }

    void unlockAchievementSucceededEvent(string achievementId, bool isNew)
    {
        cLeaderboards.unlockAchievementSucceededEvent(getAchievementConstant(achievementId));
    }

    private int getAchievementConstant(string achievementId)
    {
        // Returns the index of the matching id in achievementIds, or -1 when none matches.
        for (int i = 0; i < gConstants.kMaxAchievements; i++)
        {
            if (achievementId.Equals(gConstants.achievementIds[i]))
            {
                return i;
            }
        }
        return -1;
    }

    public bool IsSignedIn()
    {
        return Social.localUser.authenticated;
    }

    public void LogOut()
    {
        PlayGameServices.signOut();
    }
}

/*
 * Wraps Amazon GameCircle for leaderboards and achievements. Initialize subscribes the readiness
 * handlers and starts the client. When the service is not ready, ShowLeaderboard and
 * ShowAchievements record a pending request and call Initialize, and serviceReadyHandler then
 * registers the score and achievement result handlers and opens the pending overlay. Score submits
 * and achievement updates are made only while the service is ready, and results go back to
 * cLeaderboards with the achievement id mapped to its index.
 */
using UnityEngine;
using AmazonNative;

public class cGameServiceAmazon : MonoBehaviour
{


    private static bool autoOpenLeaderboard = false;
    private static bool autoOpenAchievements;
   

    public cGameServiceAmazon()
    {

    }

    public void Initialize()
    {
        // ShowLeaderboard and ShowAchievements call Initialize again while the service is not
        // ready, so each handler is removed before it is added.
        AGSClient.ServiceReadyEvent -= this.serviceReadyHandler;
        AGSClient.ServiceReadyEvent += this.serviceReadyHandler;
        AGSClient.ServiceNotReadyEvent -= this.serviceNotReadyHandler;
        AGSClient.ServiceNotReadyEvent += this.serviceNotReadyHandler;

        ClientInit();
    }

    private void ClientInit()
    {
        bool supportsLeaderboards = true;
        bool supportsAchievements = true;
        bool supportsWhispersync = false;
        // Leaderboards and achievements are requested; Whispersync is not.
        AGSClient.Init(supportsLeaderboards, supportsAchievements, supportsWhispersync);
        
    }

    void serviceNotReadyHandler(string error)
    {
        Debug.Log("GameCircle: Service is not ready:" + error);
        // A not-ready event shows the unavailable dialog, and any pending request flag stays set
        // until a later ready event.
        cHudDialogs.ShowLeaderboardNotAvailableDlg();
    }

    void serviceReadyHandler()
    {
        // Register event listeners for leaderboards and achievements
        AGSLeaderboardsClient.SubmitScoreSucceededEvent += this.submitScoreSucceeded;
        AGSLeaderboardsClient.SubmitScoreFailedEvent += this.submitScoreFailed;
        AGSAchievementsClient.UpdateAchievementFailedEvent += this.updateAchievementsFailed;
        AGSAchievementsClient.UpdateAchievementSucceededEvent += this.updateAchievementsSucceeded;

        Debug.Log("GameCircle: Service is ready........ ");

        // At most one pending overlay opens per ready event; the leaderboard goes first, and a
        // pending achievements request waits for a later ready event.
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
    }

    public void ShowLeaderboard()
    {
        if (!AGSClient.IsServiceReady())
        {
            autoOpenLeaderboard = true;
            this.Initialize();
            return;
        }
        AGSLeaderboardsClient.ShowLeaderboardsOverlay();
    }

    public void ShowAchievements()
    {
        if (!AGSClient.IsServiceReady())
        {
            autoOpenAchievements = true;
            this.Initialize();
            return;
        }
        AGSAchievementsClient.ShowAchievementsOverlay();
    }

    public void ReportScore(int score)
    {
        // When the service is not ready, the score is neither submitted nor queued.
        if (AGSClient.IsServiceReady())
        {
            AGSLeaderboardsClient.SubmitScore("AMAZON_LEADERBOARD_ID", score);
        }
    }

    private void submitScoreFailed(string leaderboardId, string error)
    {
        Debug.Log("Submit score failed......." + leaderboardId + " , " + error);
    }

    private void submitScoreSucceeded(string leaderboardId)
    {
        Debug.Log("submitScoreSucceeded......." + leaderboardId);
    }

    public void UnlockAchievement(int id)
    {
        if (AGSClient.IsServiceReady())
        {
            // Progress 100 marks the achievement fully unlocked; the id comes from the
            // achievementIdIOS table by index.
            AGSAchievementsClient.UpdateAchievementProgress(gConstants.achievementIdIOS[id], 100f);
        }
    }

    private void updateAchievementsFailed(string achievementId, string error)
    {
        Debug.Log("updateAchievementsFailed......." + error);
        cLeaderboards.unlockAchievementFailedEvent();
    }
    private void updateAchievementsSucceeded(string id)
    {
        Debug.Log("updateAchievementsSucceeded......." + id);
        cLeaderboards.unlockAchievementSucceededEvent(getAchievementConstant(id));
    }

    private int getAchievementConstant(string achievementId)
    {
        // Reverse of the table lookup: it returns the index of the matching id, so the id stored
        // at index 2 gives 2, and it returns -1 when none matches.
        for (int i = 0; i < gConstants.kMaxAchievements; i++)
        {
            if (achievementId.Equals(gConstants.achievementIdIOS[i]))
            {
                return i;
            }
        }
        return -1;
    }

    public bool IsSignedIn()
    {
        return AGSClient.IsServiceReady();
    }

    public void CheckInit()
    {
        // Re-runs only the client init; the event subscriptions from Initialize are not repeated.
        if (!AGSClient.IsServiceReady())
        {
            this.ClientInit();
        }
    }
  
}

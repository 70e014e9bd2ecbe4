/*
 * Game Center counterpart of the other game service wrappers, with the same pending leaderboard,
 * achievements and achievement-check flags. AuthenticationComplete runs at most one pending action
 * in that priority order, and AuthenticationFailed clears all three. The result handlers forward
 * to cLeaderboards, with the achievement id mapped to its index through achievementIdIOS.
 */
#define GC
using UnityEngine;

public class cGameServiceIOS :MonoBehaviour
{

	 	private static bool autoOpenLeaderboard = false;
        private static bool autoOpenAchievements;
        public static bool autoCheckForAchievements;


        public cGameServiceIOS()
        {

        }

	public void Authenticate()
	{
        
	}

    public void AuthenticationComplete()
    {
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


    public void AuthenticationFailed(string error)
    {
        // Clearing all three flags keeps a later successful sign-in from opening anything that was
        // not asked for.
        autoOpenLeaderboard = false;
        autoOpenAchievements = false;
        autoCheckForAchievements = false;
    }

    public void playerLoggedOut()
    {


    }

	public void ShowLeaderboard()
	{
        
	}

	public void ShowAchievements()
	{


    }

    public void ReportScore(int score)
    {
         
    }

    public void UnlockAchievement(int id)
    {
    }

    public void unlockAchievementFailedEvent(string error)
    {


        cLeaderboards.unlockAchievementFailedEvent();
    }
    public void unlockAchievementSucceededEvent(string achievementId)
    {
        cLeaderboards.unlockAchievementSucceededEvent(getAchievementConstant(achievementId));
    }

    private int getAchievementConstant(string achievementId)
    {
        // Linear search over the first kMaxAchievements ids; -1 means the id is not in the table,
        // and unlockAchievementSucceededEvent passes that -1 on.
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

        bool isSignedIn = false;


        return isSignedIn;
    }


    public void ResetAchievements()
    {

    }
}

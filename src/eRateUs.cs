/*
 * Handles the three answers in the rate-us dialog. Each answer logs itself to analytics, stores a
 * review status and hides the dialog. Yes also opens the store page for the current platform and
 * checks the rate achievement. No also opens the feedback dialog. Later also records the current
 * session number.
 */
using UnityEngine;

public class eRateUs : MonoBehaviour 
{	
	public void YesClicked ()
	{
		cAnalyticsInterface.RateUs ("YES");
		
		
		//persist the rate status
		cMasterPrefs.Instance.SetReviewStatus("reviewed");

		cHudDialogs.HideRateUsDialog ();
		
		string path =string.Empty;
		
		// Chooses the store link from the five platforms listed here.
		if(gSimulation.platform == gSimulation.Platform.Amazon)
		{	
			path = gSimulation.amazonURL;
		}
		else if(gSimulation.platform == gSimulation.Platform.Google)
		{
			path = gSimulation.goodleStoreURL;
		}
		else if(gSimulation.platform == gSimulation.Platform.iOS)
		{
			path = gSimulation.appStoreURL;
		}else if(gSimulation.platform == gSimulation.Platform.WP8){
            path = gSimulation.Wp8StoreURL;
        }
        else if(gSimulation.platform == gSimulation.Platform.WindowsUniversal){
            path = gSimulation.windows10StoreUrl;
        }
        
        Application.OpenURL(path);

		cLeaderboards.ValidateRateUsAchievement ();
	}
	
	public void NoClicked ()
	{
		cAnalyticsInterface.RateUs ("NO");
		
		cMasterPrefs.Instance.SetReviewStatus("never");
		
		cHudDialogs.HideRateUsDialog ();
		cHudDialogs.ShowFeedbackDialog();
	}
	
	public void LaterClicked ()
	{
		cAnalyticsInterface.RateUs ("LATER");
		
		
		cMasterPrefs.Instance.SetReviewStatus("later");
		
		// Saves the session in which Later was chosen.
		cMasterPrefs.Instance.RateUsSessionNumber = cMasterPrefs.Instance.SessionNumber;
		
		cHudDialogs.HideRateUsDialog ();
	}
}

/*
 * OK button shared by the HUD dialogs, branching on cHudDialogs.currentDialogId. Depending on the
 * dialog it grants a reward, opens a store page, signs in, buys, retrieves server state or quits,
 * and then closes the dialog. Only the karma-power-locked dialog skips the shared CloseDialog and
 * uses its own close method.
 */
using UnityEngine;
using System.Collections;

public class eHudDialogOk : MonoBehaviour
{
    private void OnClick()
    {
		
		if(cHudDialogs.currentDialogId == mHudDialogs.DialogId.welcomeBack)
		{	
	        // The award spawns only for a positive token count. When an event is also valid, the
	        // event reward button is turned on and the bottom-right buttons are refreshed.
	        cHudDialogs.CancelDialogType(mHudDialogs.DialogId.welcomeBack);
            if (gSimulation.dailySpinTokenAwardCount > 0)
            {
                cSpawner.SpawnWellcomeBackAward(gSimulation.dailySpinTokenAwardCount);

                if(cEventsManager.IsEventValid())
                {
                    cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
                    cHud.UpdateBottomRightBtns();
               }
            }
		}

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.starterPackSaleDialog)
        {
            cHudDialogs.CancelDialogType(mHudDialogs.DialogId.starterPackSaleDialog);
        }
		
        else if(cHudDialogs.currentDialogId == mHudDialogs.DialogId.updateAvailable)
        {		
			// Store URL chosen by platform; a platform matching none of the three leaves the URL
			// empty.
			string URL = string.Empty;
			if(gSimulation.platform == gSimulation.Platform.Amazon)
				URL = gSimulation.amazonURL;
			else if(gSimulation.platform == gSimulation.Platform.Google)
				URL = gSimulation.goodleStoreURL;

			else if(gSimulation.platform == gSimulation.Platform.iOS)
				URL = gSimulation.appStoreURL;
			
			Application.OpenURL(URL);
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.needKarmaPotion)
        {
			cShop.Buy1Potions();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.hallofFameLogin)
        {
            cLeaderboards.Authenticate();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.exitGame)
        {
            // Runs the same save path as a pause before quitting.
            AppstateHelper.GamePaused();
            Application.Quit();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.fbRetrieve)
        {
            Debug.Log("retrieving state...");
            // The dialog is closed before the server fetch, and the shared CloseDialog below runs
            // again afterwards.
            cHudDialogs.CloseDialog();
            cFBStateManager.GetServerState();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.levelUp)
        {
            cData.SpawnLevelupReward();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.changeUpcomingPrize)
        {
            cNextBarPrize.BuyRandomPrize();
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.karmaPowerLocked)
        {
            // The return skips the shared CloseDialog.
            cHudDialogs.CloseKarmaPowerLockedDialog();
            return;
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.adsConfirmationDialog)
        {           
            cHudDialogs.HideAdsConfirmationDialog();
        }

        cHudDialogs.CloseDialog();
    }


    /// <summary>
    /// Coroutine that closes the current dialog after a 10-second delay.
    /// </summary>
    private static IEnumerator waitAndCloseDialog()
    {
        yield return new WaitForSeconds(10f);
        cHudDialogs.CloseDialog();
        Debug.Log("dialog closed");
    }
}

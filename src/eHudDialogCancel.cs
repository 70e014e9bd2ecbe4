/*
 * Cancel button shared by the HUD dialogs: it does extra cleanup for some dialog ids, then always
 * closes the current dialog.
 */
using UnityEngine;
public class eHudDialogCancel  : MonoBehaviour 
{
	private void OnClick()
	{
		if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.hallofFameLogin)
        {
            // Declining the hall of fame login turns off automatic achievement checks.
            cGameServiceGoogle.autoCheckForAchievements = false;
        }

        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.feedbackDialog)
        {
            cHudDialogs.HideFeedbackDialog();
        }

		else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.saveState)
		{
		}
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.adsConfirmationDialog)
        {
            cHudDialogs.HideAdsConfirmationDialog();
        }

		cHudDialogs.CloseDialog();
	}
}

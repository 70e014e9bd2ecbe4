/*
 * Opens the starter pack offer dialog on click, but only plays the tutorial-progress sound while a
 * power-up is active.
 */
using UnityEngine;

public class eBuyStarterPackOffer : MonoBehaviour
{
    #region Private Methods

    private void OnClick()
    {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
        }
        else
        {
            cHudDialogs.ShowStarterPackOfferDialog();
        }
    }
    #endregion
}

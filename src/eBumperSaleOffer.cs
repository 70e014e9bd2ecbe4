/*
 * Shows or hides the bumper-sale button and, on click, opens the bumper sale dialog. While a
 * power-up is active, a click only plays the tutorial-progress sound. Visibility is worked out
 * again each time the object is enabled.
 */
using UnityEngine;

public class eBumperSaleOffer : MonoBehaviour
{
    /// <summary>
    /// True only on a Saturday by the device's local clock, and only when the sale settings flag
    /// equals 1.
    /// </summary>
    bool isWeekend
    {
        get { return System.DateTime.Now.DayOfWeek == System.DayOfWeek.Saturday && cSaleSettings.isWeekendSale == 1; }
    }

    #region Private Methods

    private void OnClick()
    {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
        }
        else
        {
            cHudDialogs.ShowBumberSaleOfferDialog();
        }
    }

    private void OnEnable()
    {
        UpdateSaleState();
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Public so other code can re-check visibility at any time. Once the object has hidden itself,
    /// OnEnable runs again only when something reactivates it.
    /// </summary>
    public void UpdateSaleState()
    {
        // The button stays hidden unless it is Saturday with the flag set and no event sale, event
        // reward button or video button is showing.
        if (!isWeekend ||
            cEventsManager.IsEventSaleValid() ||
            cMasterPrefs.Instance.ShouldShowEventRewardBtn ||
            cHud.shouldShowVideoButton)
        {
            gameObject.SetActive(false);
        }
        else if (isWeekend &&
                 !cEventsManager.IsEventSaleValid() &&
                 !cMasterPrefs.Instance.ShouldShowEventRewardBtn)
        {
            gameObject.SetActive(true);
        }
    }
    #endregion
}

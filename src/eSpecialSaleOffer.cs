/*
 * Shows or hides the special sale button. Clicking it opens the offer dialog unless a power-up is
 * running. Visibility is checked again each time the object is enabled.
 */
using UnityEngine;

public class eSpecialSaleOffer : MonoBehaviour
{
	private void OnClick()
    {
        if (cHud.isPowerUpActive())
            {
                cAudio.PlaySound(cAudio.Sound.tutorialProgress);
                return;
            }

         cHudDialogs.ShowSpecialSaleOfferDialog();
    }

    private void OnEnable()
    {
        UpdateSaleState();
    }

    /// <summary>
    /// True only on Sunday, by local time, and only when isWeekendSale is 1.
    /// </summary>
    private bool isWeekend { get { return System.DateTime.Now.DayOfWeek == System.DayOfWeek.Sunday && cSaleSettings.isWeekendSale == 1; } }

    public void UpdateSaleState()
    {
        // Hidden off that day, or when an event sale, the event reward button or the video button
        // applies; for example, a Sunday sale with the video button showing stays hidden. Once
        // inactive, OnEnable can't re-check, so this public method is the way back.
        if(!isWeekend || cEventsManager.IsEventSaleValid() || cMasterPrefs.Instance.ShouldShowEventRewardBtn || cHud.shouldShowVideoButton)
        {
            gameObject.SetActive(false);
        }

        else if(isWeekend && !cEventsManager.IsEventSaleValid() && !cMasterPrefs.Instance.ShouldShowEventRewardBtn)
        {
            gameObject.SetActive(true);
        }   
    }
}

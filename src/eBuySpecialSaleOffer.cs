/*
 * Shows a countdown to the current event sale's end date and opens the event sale offer dialog
 * when clicked. Update rebuilds the label text every frame.
 */
using System;
using UnityEngine;

public class eBuySpecialSaleOffer : MonoBehaviour
{
    #region Public variable
    public UILabel TimerLabel;
    #endregion

    #region Private Methods

    private void OnClick()
    {
        Debug.Log("Click");
        cHudDialogs.ShowEventSaleOfferDialog();
    }

    private void Update()
    {
        SetTimerLabel();
    }
    #region Timer Counter   
    /// <summary>
    /// Counts down from the event sale end date minus the local time now, so a changed end date
    /// shows up on the next frame.
    /// </summary>
    private void SetTimerLabel()
    {
        TimeSpan time = cEventsManager.GetCurrentEventSaleEndDate() - DateTime.Now;

        // Once the end time has passed the button hides.
        if (time.TotalSeconds >= 0)
        {
            string calcResult;

            // Under one day the label shows hours, minutes and seconds. For example 5h 4m 9s left
            // gives " 5h:04m:09s", since {0,2:D1} pads the leading number to width 2.
            if (time.Days < 1)
            {
                calcResult = string.Format("{0,2:D1}", time.Hours);
                calcResult += "h:" + string.Format("{0,2:D2}", time.Minutes);
                calcResult += "m:" + string.Format("{0,2:D2}", time.Seconds);
                calcResult += "s";
            }
            else
            {
                // From one day up, seconds are dropped. For example 1d 3h 7m gives " 1d:03h:07m".
                calcResult = string.Format("{0,2:D1}", time.Days);
                calcResult += "d:" + string.Format("{0,2:D2}", time.Hours);
                calcResult += "h:" + string.Format("{0,2:D2}", time.Minutes);
                calcResult += "m";
            }

            TimerLabel.text = calcResult;
        }
        else
        {
            // After hiding, Update stops running, so the countdown ends here until something
            // reactivates the object.
            gameObject.SetActive(false);
        }
    }
    #endregion
    #endregion
}

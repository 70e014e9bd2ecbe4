/*
 * Redraws the event bundle countdown every frame, using the sale end date from cEventsManager and
 * the local clock.
 */
using UnityEngine;
using System;

public class eEventBundleTimer : MonoBehaviour
{
    public UILabel TimerLabel;

    void Update()
    {
        SetTimerLabel();
    }

    void SetTimerLabel()
    {
        TimeSpan timeRemaining = cEventsManager.GetCurrentEventSaleEndDate() - DateTime.Now;
        // Once the end date passes, bundle data is reset instead of showing a negative countdown.
        if (timeRemaining.TotalSeconds >= 0)
        {
            string text;
            // Under one day the label shows hours, minutes and seconds, so 5 h 7 min 9 s gives "
            // 5h:07m:09s" with the first field space-padded to two characters. From one day on,
            // seconds are dropped and days lead, as in " 2d:03h:45m".
            if (timeRemaining.Days < 1)
            {
                text = String.Format("{0,2:D1}", timeRemaining.Hours);
                text += "h:" + string.Format("{0,2:D2}", timeRemaining.Minutes);
                text += "m:" + string.Format("{0,2:D2}", timeRemaining.Seconds);
                text += "s";
            }
            else
            {
                text = String.Format("{0,2:D1}", timeRemaining.Days);
                text += "d:" + string.Format("{0,2:D2}", timeRemaining.Hours);
                text += "h:" + string.Format("{0,2:D2}", timeRemaining.Minutes);
                text += "m";
            }
            TimerLabel.text = text;
        }
        else
        {
            cShop.SetBundlesData();
        }
    }
}

/*
 * Start schedules a once-per-second refresh that would fill four two-digit labels with the days,
 * hours, minutes and seconds of a time span. The span is a new zero TimeSpan and the realized flag
 * is false, so the first call cancels the repetition and sets every label to 00.
 */
using UnityEngine;
using System;

public class eEventTimer : MonoBehaviour
{
    public UILabel daysLbl;
    public UILabel hoursLbl;
    public UILabel minsLbl;
    public UILabel secsLbl;

    void Start()
    {
        InvokeRepeating("UpdateCounters", 0f, 1f);
    }

    void UpdateCounters()
    {
        TimeSpan span = new TimeSpan();

        bool isEventRielized = false;
        if (isEventRielized && span.TotalSeconds > 0)
        {
            daysLbl.text = string.Format("{0,2:D2}", (int)span.TotalDays);
            hoursLbl.text = string.Format("{0,2:D2}", span.Hours);
            minsLbl.text = string.Format("{0,2:D2}", span.Minutes);
            secsLbl.text = string.Format("{0,2:D2}", span.Seconds);
        }
        else
        {
            CancelInvoke("UpdateCounters");
            daysLbl.text = "00";
            hoursLbl.text = "00";
            minsLbl.text = "00";
            secsLbl.text = "00";
		}
    }
}

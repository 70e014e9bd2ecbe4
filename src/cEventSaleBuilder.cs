/*
 * Fills an event sale offer dialogue. When it is enabled it writes the countdown and sets the
 * header and character sprite for the active sale, and after that it refreshes the countdown every
 * frame. The sale type from cEventsManager picks the index into two parallel string arrays. The
 * countdown targets the sale's end date, not the event's.
 */
using UnityEngine;
using System;

public class cEventSaleBuilder : MonoBehaviour
{
    /// <summary>
    /// The current sale's EventType value is used as the index here, so entries must stay in
    /// EventType order, NewYear at 0 through Christmas at 11; SaleSpritesName follows the same
    /// order.
    /// </summary>
    private string[] SaleHeaders = { 
		"NEW YEAR's SALE OFFER",
		"VALENTINE's SALE OFFER",
		"ST. PATRICK's SALE OFFER",
		"EASTER SALE OFFER",
		"CINCO DE MAYO SALE OFFER",
		"D-DAY SALE OFFER",
		"INDEPENDENCE SALE OFFER",
		"CAMPAIGN SALE OFFER",
		"SCIENCE SALE OFFER",
		"HALLOWEEN SALE OFFER",
		"THANKS GIVING SALE OFFER",
		"CHRISTMAS SALE OFFER" };

    private string[] SaleSpritesName = {
		"NewYear_Sale_Dlg_Character",
		"Valentine_Dlg_Sale_Character",
		"StPetric_Dlg_Sale_Character",
		"Easter_Dlg_Sale_Character",
		"CincoDeMayo_Dlg_Sale_Character",
		"D-Day_Dlg_Sale_Character",
		"Independence_Dlg_Sale_Character",
		"Scout_Dlg_Sale_Character",
		"Science_Dlg_Sale_Character",
		"Halloween_Dlg_Sale_Character",
		"ThanksGiving_Dlg_Sale_Character",
		"Christmas_Dlg_Sale_Character"};

    public UILabel HeaderLbl;
    public UISprite SaleSprite;
    public UILabel TimerLabel;
    private bool isTimerInitialized;
    private DateTime initialTime;

    void OnEnable()
    {
        initialTime = DateTime.Now;
        SetTimerLabel();
        SetSale();
    }

    void Update()
    {
        SetTimerLabel();
    }

    public void SetSale()
    {
        int idx = (int)cEventsManager.GetCurrentEventSaleType();

        // Unity's null test lets the dialogue run with either widget left unassigned in the
        // inspector.
        if (HeaderLbl)
        {
            HeaderLbl.text = SaleHeaders[idx];
        }

        if (SaleSprite)
        {
            // The atlas comes from cEventsManager, which picks it by the current event's reward
            // type.
            SaleSprite.atlas = cEventsManager.GetReferenceAtlasForCurrentEvent();
            SaleSprite.spriteName = SaleSpritesName[idx];
            SaleSprite.MakePixelPerfect();
        }
    }

    // converting the time remaining from the end date
    private void SetTimerLabel()
    {
        TimeSpan timeLeft = cEventsManager.GetCurrentEventSaleEndDate() - DateTime.Now;

        string timeRemaining;
        // Under a day the label shows hours, minutes and seconds; otherwise it shows days, hours
        // and minutes. {0,2:D1} pads the first number to width 2 and D2 keeps two digits, so 3h 4m
        // 9s left gives " 3h:04m:09s" and 1d 5h 7m gives " 1d:05h:07m".
        if (timeLeft.Days < 1)
        {
            timeRemaining = string.Format("{0,2:D1}", timeLeft.Hours);
            timeRemaining += "h:" + string.Format("{0,2:D2}", timeLeft.Minutes);
            timeRemaining += "m:" + string.Format("{0,2:D2}", timeLeft.Seconds);
            timeRemaining += "s";
        }
        else
        {
            timeRemaining = string.Format("{0,2:D1}", timeLeft.Days);
            timeRemaining += "d:" + string.Format("{0,2:D2}", timeLeft.Hours);
            timeRemaining += "h:" + string.Format("{0,2:D2}", timeLeft.Minutes);
            timeRemaining += "m";
        }

        TimerLabel.text = timeRemaining;
    }
}

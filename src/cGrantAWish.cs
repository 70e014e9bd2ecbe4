/*
 * Drives the grant-a-wish reward dialogue. On enable it fills the title, character and a holiday
 * caption from cEventsManager, and every frame it counts down to the current event's end date.
 * Each of the three reward buttons grants one currency and then closes the dialogue through
 * GrantWishDialogClose, which also reopens the HUD.
 */
using UnityEngine;
using System;

public class cGrantAWish : MonoBehaviour
{
    public UISprite character;
    public UILabel title;
    public UILabel detailLabel;
    public UILabel TimerLabel;

    void OnEnable()
    {
        title.text = cEventsManager.GetActiveEventDialogueTitle();
        character.atlas = cEventsManager.GetReferenceAtlasForCurrentEvent();
        character.spriteName = cEventsManager.GetActiveEventDialogueSpriteName();
        character.MakePixelPerfect();
        // Only the four events whose reward type is GrantAWish get a caption here; for any other
        // event the label keeps its previous text.
        if (cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Christmas)
        {
            detailLabel.text = "MERRY \n CHRISTMAS";
        }
        else if (cEventsManager.GetCurrentEventType() == cEventsManager.EventType.StPatrick)
        {
            detailLabel.text = "HAPPY \n ST. PATRICK'S DAY";
        }
        else if (cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Dday)
        {
            detailLabel.text = "REMEMBER \n THE TITANS";
        }
        else if (cEventsManager.GetCurrentEventType() == cEventsManager.EventType.Science)
        {
            detailLabel.text = "LET'S \n CELEBRATE SCIENCE";
        }

    }

    void Update()
    {
        SetTimerLabel();
    }

    // adding the game currencies
    public void FillKarmaBar()
    {
        // Resets karma before adding the maximum so the bar ends full, then redraws the fill.
        cHud.ResetKarma();
        cData.AddKarma(gEconomy.generalSettings.maxKarma);
        cHud.UpdateKarmaFill(true);
        GrantWishDialogClose();
    }
    public void RefillCoins()
    {
        // Tops up and closes only when coins are below the regeneration cap; at or above it the
        // click does nothing and the dialogue stays open.
        if (cMasterPrefs.Instance.Coins < cData.GetRegenMax())
        {
            cMasterPrefs.Instance.Coins = cData.GetRegenMax();
            GrantWishDialogClose();
        }
    }
    public void FillPrizeBar()
    {
        // Sets the dropper coins to the PrizeDropRate of the current level, looked up by level
        // number.
        cMasterPrefs.Instance.PrizeDropperCoins = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
        GrantWishDialogClose();
    }

    public void GrantWishDialogClose()
    {
        cHudDialogs.HideGrantAWishEventRewardsCollectDialog();
        gSimulation.isMenuRedirected = false;
        cHud.OnOpen();
    }

    // converting the time remaining from the end date
    private void SetTimerLabel()
    {
        // Same format as the sale dialogue's timer, but counting down to the event's end date
        // rather than the sale's.
        TimeSpan timeLeft = cEventsManager.GetCurrentEventEndDate() - DateTime.Now;

        string timeRemaining;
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

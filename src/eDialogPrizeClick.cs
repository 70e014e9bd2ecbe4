/*
 * Handles the button on a quest dialog that sends the player to earn what a quest cell needs.
 * CoinScore hides the coin dialog and its blocker, logs analytics and buys a bronze key on the
 * spot, then refreshes the card labels and stays on the quest card. Every other type first marks
 * the quest as the screen to return to on close, then switches UI. Potion undoes that marking,
 * updates the music and goes to the main menu instead.
 */
using UnityEngine;

public class eDialogPrizeClick : MonoBehaviour
{

    public enum PrizeType
    {
        prize, chip, Diamond, CoinScore, SpinWheel, SpinSlot, Potion
    };

    public PrizeType type;
    /// <summary>
    /// Upgrade tab and zero-based item index set through SetUpgradesSnapInfo. They are read only
    /// for the chip type, where the coin lab opens on that tab and item.
    /// </summary>
    UpgradeType snapTab;
    int idToSnap;

    public void SetUpgradesSnapInfo(UpgradeType tab_,int id)
    {
        snapTab=tab_;
        idToSnap=id;
    }
    public void OnClick()
    {
        if (type == PrizeType.CoinScore)
        {
            pQuestDialogReferences dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
            
            NGUITools.SetActive(dlgRefs.CoinDialog, false);
            NGUITools.SetActive(dlgRefs.blocker, false);

            cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen();
            int key = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;
            cShop.BuyBronzeKey();
            cQuestCard.RefreshLabels();
            return;
        }
        cUI.redirectOnCloseUI = cUI.UI.quest;
        gSimulation.isRedirectedToQuest = true;
        cUI.sender = cUI.UI.questCard;
        if (type == PrizeType.prize)
        {
            cUI.SetUI(cUI.UI.prizeCabinet);
        }
        else if (type == PrizeType.chip)
        {
            cCoinLab.SetTabToOpen(snapTab, idToSnap);
            cUI.SetUI(cUI.UI.coinLab);
        }
        else if (type == PrizeType.Diamond)
        {
            cUI.SetUI(cUI.UI.slotMachine);
        }
        else if (type == PrizeType.SpinWheel)
        {
            cUI.SetUI(cUI.UI.grandWheel);
        }
        else if (type == PrizeType.SpinSlot)
        {
            cUI.SetUI(cUI.UI.slotMachine);
        }
        else if (type == PrizeType.Potion)
        {
            cAudio.UpdateMusicOnQuestScene(false);
            cUI.redirectOnCloseUI = cUI.UI.none;
            gSimulation.isRedirectedToQuest = false;
            cUI.sender = cUI.UI.none;
            cUI.SetUI(cUI.UI.mainMenu);
        }
    }
}

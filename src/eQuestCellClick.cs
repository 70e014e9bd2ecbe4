/*
 * Handles taps on one cell of a quest card. Start loads this cell's data for the current tier,
 * sets its key sprite and price text, and caches the shared dialog references. On click, a cell
 * whose requirement is met is revealed through cQuestCard. Otherwise a blocker and a matching
 * need-more dialog appear with a scale tween, and the card closes a tenth of a second later. The
 * static sprite-name tables supply the images those dialogs show.
 */
using UnityEngine;
using System.Collections;

public class eQuestCellClick : MonoBehaviour
{
    pQuestCellReferences cellRefs;
    /// <summary>
    /// One-based position of this cell in the tier's cell list; Start reads cellsList[cellId - 1],
    /// so cellId 1 maps to index 0.
    /// </summary>
    public int cellId = 1;
    /// <summary>
    /// Static, so all cells share one reference; each cell's Start overwrites it with the component
    /// found on quest_dialogs_references.
    /// </summary>
    public static pQuestDialogReferences dlgRefs;
    /// <summary>
    /// The key sprite and the price text below default to the golden key, and Start switches both
    /// for bronze and silver key cells.
    /// </summary>
    string KeySpriteName = "golden_key";
    string price = "$14.99";
    /// <summary>
    /// Table id passed to the reveal and prize checks. OnClick sets it to 1 before any path that
    /// reads it, so every check in this class runs against table 1.
    /// </summary>
    private static int cardsTableId=0;

    /// <summary>
    /// Replaced in Start by the economy entry for this cell.
    /// </summary>
    mQuestCell cell = new mQuestCell();
    void Start()
    {
        cellRefs = gameObject.GetComponent<pQuestCellReferences>();
        // The tier is read once here, so the cell keeps the card that was current when Start ran.
        cell = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellId - 1];
        dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();

        // Silver key cells use the copper_key sprite; any other key value keeps the golden
        // defaults.
        if (cell.key == gConstants.kBronzeKey)
        {
            KeySpriteName = "bronze_key";
            price = "$4.99";
        }
        else if (cell.key == gConstants.kSilverKey)
        {
            KeySpriteName = "copper_key";
            price = "$9.99";
        }

    }

    void OnClick()
    {
        // A cell type of 0, or a card that is not the player's current quest card, returns here
        // before any shared state is changed.
        if (cell.type == 0 || gSimulation.currentTier != cMasterPrefs.Instance.CurrentQuestCard)
        {
            Debug.Log("returning ...... cel type is not valid.......");
            return;
        }
        // Records which cell was tapped, so that RevealCell and the CoinScore purchase path in
        // eDialogPrizeClick act on this cell.
        cQuestCard.cellRevealedObj = this.gameObject;
        cQuestCard.cellRevealedId = cellId;
        cardsTableId = 1;
        // Each case compares the player's progress with cell.quantity. At or above it, the cell is
        // revealed. Below it, the dialog for the missing resource is shown and the card is closed.
        switch (cell.type)
        {
            case gConstants.kBonusCoinCell:
                {
                    // Bonus coin cells use the gold bars dialog, and its count is quantity minus
                    // the current GoldBars; for example, 50 needed with 30 held shows 20.
                    if (!cData.HasEnoughBonusCoins(cell.quantity))
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.goldBarsDialog, true);
                        CloseQuestCard();
                        dlgRefs.countGoldBars.text = (cell.quantity - cMasterPrefs.Instance.GoldBars).ToString();

                        ActivateTween(dlgRefs.goldBarsDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kBucksCell:
                {
                    if (!cData.HasEnoughPartyBucks(cell.quantity))
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.bucksDialog, true);
                        CloseQuestCard();
                        // The shortfall uses Dollars as the bucks balance, so 25 needed with 10
                        // held shows 15.
                        dlgRefs.countBucks.text = (cell.quantity - cMasterPrefs.Instance.Dollars).ToString();
                        ActivateTween(dlgRefs.bucksDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kPrizeCell:
                {
                    // Prize cells need quantity copies of the given prize id and color in table 1,
                    // and the dialog then shows how many are missing.
                    if (!cPrizeData.HasEnoughPrize(cardsTableId, cell.prizeId, cell.prizeColor, cell.quantity))
                    {
                        ShowNotEnoughDialog();
                        CloseQuestCard();
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kCoinUpgrade:
                {
                    // Upgrade cells need the upgrade with id prizeId at level quantity or higher.
                    // The chip, karma and special cases differ only in UpgradeType.
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cell.prizeId) < cell.quantity)
                    {
                        ShowNotEnoughDialog();
                        CloseQuestCard();
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kKarmaUpgrade:
                {
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cell.prizeId) < cell.quantity)
                    {
                        ShowNotEnoughDialog();
                        CloseQuestCard();
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kSpecialUpgrade:
                {
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cell.prizeId) < cell.quantity)
                    {
                        ShowNotEnoughDialog();
                        CloseQuestCard();
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kCoinCell:
                {
                    // Coin, diamond and usage cells compare the stored counters in cMasterPrefs
                    // directly, without cData helpers.
                    if (cMasterPrefs.Instance.CoinScore < cell.quantity)
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.CoinDialog, true);
                        CloseQuestCard();
                        dlgRefs.countCoins.text = (cell.quantity - cMasterPrefs.Instance.CoinScore).ToString();

                        ActivateTween(dlgRefs.CoinDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kDimondCell:
                {
                    if (cMasterPrefs.Instance.Diamonds < cell.quantity)
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.diamondDialog, true);
                        CloseQuestCard();
                        dlgRefs.countDiamonds.text = (cell.quantity - cMasterPrefs.Instance.Diamonds).ToString();

                        ActivateTween(dlgRefs.diamondDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kWinSlot:
                {
                    // Slot, wheel and bottle cells need a usage count to reach quantity, and their
                    // dialogs get no count text.
                    if (cMasterPrefs.Instance.SlotWinUsedCount < cell.quantity)
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.slotDialog, true);
                        CloseQuestCard();
                        ActivateTween(dlgRefs.slotDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kSpinWheel:
                {
                    if (cMasterPrefs.Instance.SpinWheelUsedCount < cell.quantity)
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.wheelDialog, true);
                        CloseQuestCard();
                        ActivateTween(dlgRefs.wheelDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            case gConstants.kBottle:
                {
                    if (cMasterPrefs.Instance.InstantKarmaUsedCount < cell.quantity)
                    {
                        NGUITools.SetActive(dlgRefs.blocker, true);
                        NGUITools.SetActive(dlgRefs.PotionDialog, true);
                        CloseQuestCard();
                        ActivateTween(dlgRefs.PotionDialog);
                    }
                    else
                    {
                        cQuestCard.RevealCell(cardsTableId);
                    }
                }
                break;
            // Unknown types only log; nothing is revealed and the card stays open, though
            // cellRevealedObj and cellRevealedId were already set.
            default:
                Debug.Log("type not matched........." + cell.type);
                break;
        }
    }

    /// <summary>
    /// Runs the close as a coroutine on this cell, 0.1 seconds after the click, while the dialogs
    /// opened in OnClick stay active. If this object is deactivated or destroyed before then, Unity
    /// stops the coroutine and the card stays open.
    /// </summary>
    void CloseQuestCard()
    {
        StartCoroutine(WaitAndCloseQuestCard());
    }

    IEnumerator WaitAndCloseQuestCard()
    {
        yield return new WaitForSeconds(0.1f);
        cQuestCard.CloseCardGoBackToQuest(false);
    }

    /// <summary>
    /// Shared by prize and upgrade cells: raises the blocker, then fills and opens the prize dialog
    /// for prize cells or the upgrade dialog for any other type.
    /// </summary>
    void ShowNotEnoughDialog()
    {
        NGUITools.SetActive(dlgRefs.blocker, true);
        if (cell.type == gConstants.kPrizeCell)
        {
            ShowNotEnghPrizesDlg();
        }
        else
        {
            ShowNotEnghUpgradeDlg();
        }
    }

    void ShowNotEnghPrizesDlg()
    {
        // The row is prizeId - 1 and the column is prizeColor, so prizeId must be 1 to 10 and
        // prizeColor 0 to 2. For example, prize 3 in color 2 uses prize_jungle_3_2.
        dlgRefs.prize_img.spriteName = prizeCollectionJungle[cell.prizeId - 1, cell.prizeColor];
        dlgRefs.prize_img.MakePixelPerfect();

        // The count is quantity minus what table 1 already holds of that prize and color, so 5
        // needed with 2 owned shows 3.
        dlgRefs.count.text = (cell.quantity - cPrizeData.GetCountForPrizeWithColor(cardsTableId,cell.prizeId, cell.prizeColor)).ToString();

        NGUITools.SetActive(dlgRefs.prizesDialog, true);
        ActivateTween(dlgRefs.prizesDialog);
    }

    static string[,] prizeCollection =
        {
            {"prize_1_0","prize_1_1","prize_1_2"},
            {"prize_2_0","prize_2_1","prize_2_2"},
            {"prize_3_0","prize_3_1","prize_3_2"},
            {"prize_4_0","prize_4_1","prize_4_2"},
            {"prize_5_0","prize_5_1","prize_5_2"},
            {"prize_6_0","prize_6_1","prize_6_2"},
            {"prize_7_0","prize_7_1","prize_7_2"},
            {"prize_8_0","prize_8_1","prize_8_2"},
            {"prize_9_0","prize_9_1","prize_9_2"},
            {"prize_10_0","prize_10_1","prize_10_2"}
        };

    /// <summary>
    /// Rows are prize ids 1 to 10 and columns are colors 0 to 2; the prize dialog reads this table.
    /// </summary>
    static string[,] prizeCollectionJungle =
        {
            {"prize_jungle_1_0","prize_jungle_1_1","prize_jungle_1_2"},
            {"prize_jungle_2_0","prize_jungle_2_1","prize_jungle_2_2"},
            {"prize_jungle_3_0","prize_jungle_3_1","prize_jungle_3_2"},
            {"prize_jungle_4_0","prize_jungle_4_1","prize_jungle_4_2"},
            {"prize_jungle_5_0","prize_jungle_5_1","prize_jungle_5_2"},
            {"prize_jungle_6_0","prize_jungle_6_1","prize_jungle_6_2"},
            {"prize_jungle_7_0","prize_jungle_7_1","prize_jungle_7_2"},
            {"prize_jungle_8_0","prize_jungle_8_1","prize_jungle_8_2"},
            {"prize_jungle_9_0","prize_jungle_9_1","prize_jungle_9_2"},
            {"prize_jungle_10_0","prize_jungle_10_1","prize_jungle_10_2"}
        };

    /// <summary>
    /// Indexed by prizeId - 1 for coin upgrades, so valid ids are 1 to 10.
    /// </summary>
    static string[] coinChips =
        {
            "img_icon_coin_1","img_icon_coin_2","img_icon_coin_3","img_icon_coin_4",
            "img_icon_coin_5","img_icon_coin_6","img_icon_coin_7","img_icon_coin_8",
            "img_icon_coin_9","img_icon_coin_10"
        };

    /// <summary>
    /// Indexed by karma id - 1 after GetKarmaUpgradeSpriteName's substitutions, so valid ids are 1
    /// to 13. Index 4 holds tornado instead of an img_icon_karma name.
    /// </summary>
    static string[] karmaChips =
        {
            "img_icon_karma_1","img_icon_karma_2","img_icon_karma_3","img_icon_karma_4","tornado",
            "img_icon_karma_6","img_icon_karma_7","img_icon_karma_8","img_icon_karma_9",
            "img_icon_karma_10","img_icon_karma_11","img_icon_karma_12","img_icon_karma_13"
        };

    /// <summary>
    /// Special upgrade ids 1 to 4 map to these four sprites by id - 1.
    /// </summary>
    static string[] specialChips =
    {
        "img_icon_special_1","img_icon_special_2","img_icon_special_3","img_icon_special_4"
    };

    void ShowNotEnghUpgradeDlg()
    {
        // Hides every star row, then shows only row quantity - 1, so stars needs one row per
        // target level and quantity must be at least 1.
        for (int i = 0; i < dlgRefs.stars.Length; i++)
            dlgRefs.stars[i].SetActive(false);
        dlgRefs.stars[cell.quantity - 1].SetActive(true);

        UpgradeType uType=UpgradeType.Chip;
        // The missing count is the target level minus the current level, so target 3 at level 1
        // shows 2.
        if (cell.type == gConstants.kCoinUpgrade)
        {
            uType=UpgradeType.Chip;
            dlgRefs.chip_img.spriteName = coinChips[cell.prizeId - 1];
            dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cell.prizeId)).ToString();
        }
        else if (cell.type == gConstants.kKarmaUpgrade)
        {
            uType=UpgradeType.Karma;
            dlgRefs.chip_img.spriteName = GetKarmaUpgradeSpriteName(cell.prizeId);
            dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cell.prizeId)).ToString();
        }
        else if (cell.type == gConstants.kSpecialUpgrade)
        {
            uType=UpgradeType.Special;
            dlgRefs.chip_img.spriteName = specialChips[cell.prizeId - 1];
            dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cell.prizeId)).ToString();
        }
        GameObject starObj = dlgRefs.stars[cell.quantity - 1];
        // Passing true includes inactive children, so every sprite of the row is found even if
        // some are hidden.
        UISprite[] stars = starObj.GetComponentsInChildren<UISprite>(true);
        int lvl= cUpgradesData.GetUpgradeLevel(uType, cell.prizeId);
        // Every star is first reset to a plain star, then stars lvl through quantity - 1 turn
        // silver. With level 1 and quantity 3, i runs 0 to 1, so stars 1 and 2 become silver and
        // star 0 stays plain; at level 0, all three turn silver.
        for (int i = 0; i < stars.Length; i++)
            stars[i].spriteName = "star";
        for (int i = lvl - 1; i < cell.quantity - 1; i++)
        {
            stars[i + 1].spriteName = "silver_star_big";
            stars[i + 1].MakePixelPerfect();
        }
        // The dialog's button gets the type and the zero-based id, so the chip path in
        // eDialogPrizeClick opens the coin lab on that item.
        dlgRefs.upgradeNowClickScript.SetUpgradesSnapInfo(uType,cell.prizeId-1);
        dlgRefs.upgradeName.text = cData.GetNameStringForId(cell.prizeId - 1, uType);
        dlgRefs.upgradesDialog.SetActive(true);
        ActivateTween(dlgRefs.upgradesDialog);
    }

    /// <summary>
    /// Once the quest card for the matching super tier is revealed, three karma ids are swapped for
    /// their super power-up ids. The id, swapped or not, then indexes karmaChips minus one, and any
    /// other id is used as is.
    /// </summary>
    string GetKarmaUpgradeSpriteName(int karmaId)
    {
        if (karmaId == cKarma.PHARAOH_MAGIC && cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
        {
            karmaId = gConstants.kPowerUpSuperCanon;
        }
        else if (karmaId == cKarma.MONKEY_MEGA_DOZER && cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
        {
            karmaId = gConstants.kPowerUpSuperMegaDozer;
        }
        else if (karmaId == cKarma.DOZER_WALL && cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier))
        {
            karmaId = gConstants.kPowerUpSuperWalls;
        }
        return karmaChips[karmaId - 1];
    }

    /// <summary>
    /// Resets and replays the dialog's TweenScale so the open animation plays every time; a dialog
    /// without one just appears.
    /// </summary>
    void ActivateTween(GameObject target)
    {
        TweenScale ts = target.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.Reset();
            ts.Play(true);
        }
    }
}

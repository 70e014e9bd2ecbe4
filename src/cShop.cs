/*
 * Runs the in-app store screen and the purchase flow for several store platforms. Initialize picks
 * the platform store backend and subscribes the result callbacks. OnOpen takes the UI references
 * from the opened kit, then lays out the free shop or the bundle offers, applies sale flags and
 * prints prices. Each Buy method calls Purchase with a product id and price. The store then
 * answers through PurchaseComplete, PurchaseFailed or PurchaseCanceled, and PurchaseComplete
 * grants items by product id, saves and reports. The shared static state is refs, which is
 * non-null only between OnOpen and OnClose, plus the current product id and price and the bundle
 * flags. Initialize must run before any purchase, and OnOpen before any method that uses refs
 * without a null check.
 */
using System;
using UnityEngine;

public static class cShop
{
    private static NetworkUnvailable networkUnavailableHandler;
    private static PurchasesDisabled purchasesDisabledHandler;
    private static PurchaseSuccess purchaseSuccessHandler;
    private static PurchaseFailed purchaseFailedHandler;
    private static PurchaseCanceled purchaseCanceledHandler;
    #region private variables
    /// <summary>
    /// Id of the most recent Purchase call. PurchaseFailed and PurchaseCanceled report it to
    /// analytics because their callbacks carry no product id, so a second Purchase before the first
    /// answers makes both report the later id.
    /// </summary>
    private static string currentPid = string.Empty;
    #endregion
    #region public variables
    /// <summary>
    /// Price passed to the last Purchase call, which is the sale price when a sale id was bought.
    /// PurchaseComplete reports it to analytics as the amount paid.
    /// </summary>
    public static float currentItemPrice = 0f;
    /// <summary>
    /// Scene references for the shop. OnOpen sets them and OnClose clears them to null, and most
    /// methods here dereference them without checking.
    /// </summary>
    public static pUIShopReferences refs = null;
    /// <summary>
    /// When set before OnOpen, the shop opens on the free-shop view instead of the bundles.
    /// Initialize and OnClose reset it.
    /// </summary>
    public static bool isFreeShopRedirect = false;
    public static bool isFreeShopOpen = false;
    /// <summary>
    /// Balance thresholds for GetBundleType. Row 0 holds the strict limits for the first pass and
    /// row 1 the looser limits for the second pass, with columns in the same order as the balance
    /// array built there.
    /// </summary>
    public static int[,] itemsCheckValueLst = new int[2, 4] { { 0,10,0,30 }, { 5,100,5,200 } };  // {Potion,Bucks,Token,GoldBar} check values
    /// <summary>
    /// Amount of each item type offered in the bundle, in Potion, Bucks, Token, GoldBar order. For
    /// example, a picked gold-bar slot offers 30.
    /// </summary>
    public static int[] itemsValueLst = new int[4] { 3, 15, 8, 30}; // {Potion,bucks,token,goldbar} -- the values of ItemType
    /// <summary>
    /// Whether a bundle offer is shown. AdjustScrollAndPrices reads it to choose the scroll layout.
    /// </summary>
    public static bool isBundleEnabled = false;
    /// <summary>
    /// Last two items chosen by GetBundleType, or null. BuyIBundle copies them into the buy queue.
    /// </summary>
    public static mBundleItems[] bundleItems = null;

    /// <summary>
    /// Pending request to scroll the shop to a tab. Its integer value is used as an index into
    /// refs.tabTitles, and SnapCameraToTab clears it once it has snapped.
    /// </summary>
    static ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;
    #endregion

    #region Public Interfaces
    public static void Initialize()
    {
        // Chooses the store backend by platform. iOS, Amazon and Windows get the product id list,
        // Google gets a key and WP8 gets neither. Any other platform initializes no backend but
        // still subscribes the callbacks below.
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            MSShopManager.InitializeIOS(productIds);
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            MSShopManager.InitializeGoogle(gSimulation.googleKey);
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            MSShopManager.InitializeAmazon(productIds);
        }
        else if (gSimulation.platform == gSimulation.Platform.WP8)
        {
            MSShopManager.InitializeWP8();
        }
        else if (gSimulation.platform == gSimulation.Platform.WindowsUniversal)
        {
            MSShopManager.InitializeWindows(productIds);
        }

        // These are multicast subscriptions, so Initialize must run once. Each extra call adds
        // another handler, and every purchase result would then be handled, and granted, one more
        // time.
        MSShopManager.networkUnavailableListeners += NetworkUnavailable;
        MSShopManager.purchasesDisabledListeners += PurchasesDisabled;
        MSShopManager.purchaseSuccessListeners += PurchaseComplete;
        MSShopManager.purchaseFailedListeners += PurchaseFailed;
        MSShopManager.purchaseCanceledListeners += PurchaseCanceled;

        isFreeShopRedirect = false;
    }

    public static void OnOpen(GameObject activeKit)
    {
        // The kit must have a direct child named UIShopReferences that holds the component.
        // Otherwise the GetComponent call runs on null and throws.
        refs = activeKit.transform.Find("UIShopReferences").GetComponent<pUIShopReferences>();

        UpdateTabTitlesTextures();

        RefreshLabels();

        Resources.UnloadUnusedAssets();
        cLoadingView.Hide();

        cAnalyticsInterface.BankOpen();

        // The free-shop view and the bundle setup are exclusive here. On the free-shop path
        // isBundleEnabled keeps whatever value it had before.
        if (isFreeShopRedirect)
        {
            ShowFreeShopUI();
            isFreeShopOpen = true;
        }
        else
        {
            SetBundlesData();
            isFreeShopOpen = false;
        }

        // Runs after SetBundlesData because the layout depends on the isBundleEnabled that call
        // just set.
        AdjustScrollAndPrices();

        // Snaps only when SetCameraSnap has requested a tab.
        if (shopCameraSnap != ShopCameraSnapTabs.none)
        {
            SnapCameraToTab();
        }

        // SetSale must run before UpdateTabsUI, which reads each tab's isSaleEnabled to work out
        // the shown price.
        SetSale();

        UpdateTabsUI();
    }


    public static void SetSale()
    {
        // With the weekend-sale setting at 0, only an active event sale marks tabs, and then it
        // marks every tab of every kind. This method only ever sets flags to true, so tabs it
        // skips keep their existing flags.
        if (cSaleSettings.isWeekendSale == 0)
        {
            if (cEventsManager.IsEventSaleValid())
            {
                for (int i = 0; i < refs.coinsTabs.Length; i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;

                }
                for (int i = 0; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;

                }
                for (int i = 0; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
        else if (IsWeekend || cEventsManager.IsEventSaleValid())
        {
            // Users who have never completed a purchase get the sale on the upper half of each tab
            // list. For a list of 5 the loop starts at 5 / 2 = 2 and covers indices 2, 3 and 4.
            if (cMasterPrefs.Instance.PaidUserEventSent == false)
            {

                for (int i = (refs.coinsTabs.Length / 2); i < refs.coinsTabs.Length; i++)
                {


                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = (refs.bucksTabs.Length / 2); i < refs.bucksTabs.Length; i++)
                {


                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = (refs.potionsTabs.Length / 2); i < refs.potionsTabs.Length; i++)
                {


                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = (refs.TokensTabs.Length / 2); i < refs.TokensTabs.Length; i++)
                {


                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = (refs.goldBarsTabs.Length / 2); i < refs.goldBarsTabs.Length; i++)
                {


                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
            else
            {
                // Paying users get the lower half instead. Length / 2 is integer division before
                // CeilToInt, so for 5 tabs the bound is 2. Lists tested with < cover indices 0 and
                // 1, and lists tested with <= cover 0, 1 and 2.
                for (int i = 0; i < Mathf.CeilToInt(refs.coinsTabs.Length / 2); i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt(refs.bucksTabs.Length / 2); i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i < Mathf.CeilToInt(refs.potionsTabs.Length / 2); i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt(refs.TokensTabs.Length / 2); i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt(refs.goldBarsTabs.Length / 2); i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
    }


    /// <summary>
    /// Only records the tab. The snap happens in OnOpen or in a direct call to SnapCameraToTab.
    /// </summary>
    public static void SetCameraSnap(ShopCameraSnapTabs snap_)
    {
        shopCameraSnap = snap_;
    }

    public static void SnapCameraToTab()
    {
        // Leaves the request pending when the shop is not the active UI or its references are
        // missing, so a later call can still act on it.
        if (cUI.activeId != cUI.UI.shop || refs == null || refs.tabTitles == null || refs.dragComp == null)
        {
            return;
        }

        // The enum value is an index into tabTitles. The value none, or any value out of range,
        // returns here without moving anything.
        int tabIdx = (int)shopCameraSnap;
        if (tabIdx < 0 || tabIdx >= refs.tabTitles.Length)
        {
            return;
        }

        Vector3 curPos = refs.dragComp.gameObject.transform.position;

        // Places the target 0.6 world units below the tab title's y position while keeping the
        // current x and z.
        float additionalTopOffset = -0.6f;
        float newTargetPosY = refs.tabTitles[tabIdx].transform.position.y + additionalTopOffset;
        Vector3 targetPosition = new Vector3(curPos.x, newTargetPosY, curPos.z);

        // Springs the dragged content toward the target with strength 2. ignoreTimeScale keeps it
        // moving when the game's time scale is zero, and worldSpace matches the world-space target
        // computed above.
        SpringPosition pos = SpringPosition.Begin(refs.dragComp.gameObject, targetPosition, 2.0f);
        pos.ignoreTimeScale = true;
        pos.worldSpace = true;

        // Clears the request so the next OnOpen does not snap again.
        shopCameraSnap = ShopCameraSnapTabs.none;
    }

    static void UpdateTabsUI()
    {
        for (int i = 0; i < refs.coinsTabs.Length; i++)
        {
            // The cut-price marker is hidden first and shown again only for sale tabs, so tabs
            // that came off sale lose it.
            float finalPrice = refs.coinsTabs[i].price;
            NGUITools.SetActive(refs.coinsTabs[i].cutPrice, false);
            if (refs.coinsTabs[i].isSaleEnabled)
            {
                // Takes 20% off the listed price. For example 9.99 - 1.998 = 7.992, which prints
                // as $7.99.
                finalPrice = finalPrice - ((finalPrice / 100) * 20); //Will reduce 20% from the existing price
                NGUITools.SetActive(refs.coinsTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.coinsTabs[i].saleBanner, refs.coinsTabs[i].isSaleEnabled);
            refs.coinsTabs[i].priceLbl.text = "$" + finalPrice.ToString("F2");

            // The baseline is 50 coins per whole dollar of the rounded-up price, and the label
            // shows how far the tab's Qunatity exceeds it. For example, price 4.99 rounds up to 5
            // for a baseline of 250, and a Qunatity of 300 gives (300 - 250) / 250 = 20% Extra. At
            // the sale price 3.99 the baseline is 200, so the same tab shows 50%.
            int remainder = (int)(50 * Mathf.Ceil(finalPrice));
            float dividend = refs.coinsTabs[i].Qunatity - remainder;
            float percentageValue = (dividend / remainder) * 100;
            refs.coinsTabs[i].percentageExtraLabel.text = ((int)percentageValue).ToString() + "% Extra";
        }

        for (int i = 0; i < refs.bucksTabs.Length; i++)
        {
            float finalPrice = refs.bucksTabs[i].price;
            NGUITools.SetActive(refs.bucksTabs[i].cutPrice, false);
            if (refs.bucksTabs[i].isSaleEnabled)
            {
                finalPrice = finalPrice - ((finalPrice / 100) * 20); //Will reduce 20% from the existing price
                NGUITools.SetActive(refs.bucksTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.bucksTabs[i].saleBanner, refs.bucksTabs[i].isSaleEnabled);
            refs.bucksTabs[i].priceLbl.text = "$" + finalPrice.ToString("F2");

            // Bucks use 5 per dollar. For example, 9.99 rounds up to 10 for a baseline of 50, and
            // a Qunatity of 75 shows 50% Extra.
            int remainder = (int)(5 * Mathf.Ceil(finalPrice));
            float dividend = refs.bucksTabs[i].Qunatity - remainder;
            float percentageValue = (dividend / remainder) * 100;
            refs.bucksTabs[i].percentageExtraLabel.text = ((int)percentageValue).ToString() + "% Extra";
        }


        for (int i = 0; i < refs.TokensTabs.Length; i++)
        {
            float finalPrice = refs.TokensTabs[i].price;
            NGUITools.SetActive(refs.TokensTabs[i].cutPrice, false);
            if (refs.TokensTabs[i].isSaleEnabled)
            {
                finalPrice = finalPrice - ((finalPrice / 100) * 20); //Will reduce 20% from the existing price
                NGUITools.SetActive(refs.TokensTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.TokensTabs[i].saleBanner, refs.TokensTabs[i].isSaleEnabled);
            refs.TokensTabs[i].priceLbl.text = "$" + finalPrice.ToString("F2");

            // Tokens use 3 per dollar. For example, 9.99 gives a baseline of 30, and a Qunatity of
            // 35 shows (5 / 30) * 100 = 16.6, which truncates to 16% Extra.
            int remainder = (int)(3 * Mathf.Ceil(finalPrice));
            float dividend = refs.TokensTabs[i].Qunatity - remainder;
            float percentageValue = (dividend / remainder) * 100;
            refs.TokensTabs[i].percentageExtraLabel.text = ((int)percentageValue).ToString() + "% Extra";
        }

        for (int i = 0; i < refs.potionsTabs.Length; i++)
        {
            float finalPrice = refs.potionsTabs[i].price;
            NGUITools.SetActive(refs.potionsTabs[i].cutPrice, false);
            if (refs.potionsTabs[i].isSaleEnabled)
            {
                finalPrice = finalPrice - ((finalPrice / 100) * 20); //Will reduce 20% from the existing price
                NGUITools.SetActive(refs.potionsTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.potionsTabs[i].saleBanner, refs.potionsTabs[i].isSaleEnabled);
            refs.potionsTabs[i].priceLbl.text = "$" + finalPrice.ToString("F2");

            // Potions use 1 per dollar. For example, 4.99 gives a baseline of 5, and a Qunatity of
            // 15 shows 200% Extra.
            int remainder = 1 * (int)Mathf.Ceil(finalPrice);
            float dividend = refs.potionsTabs[i].Qunatity - remainder;
            float percentageValue = (dividend / remainder) * 100;
            refs.potionsTabs[i].percentageExtraLabel.text = ((int)percentageValue).ToString() + "% Extra";
        }

        for (int i = 0; i < refs.goldBarsTabs.Length; i++)
        {
            float finalPrice = refs.goldBarsTabs[i].price;
            NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, false);
            if (refs.goldBarsTabs[i].isSaleEnabled)
            {
                finalPrice = finalPrice - ((finalPrice / 100) * 20); //Will reduce 20% from the existing price
                NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.goldBarsTabs[i].saleBanner, refs.goldBarsTabs[i].isSaleEnabled);
            refs.goldBarsTabs[i].priceLbl.text = "$" + finalPrice.ToString("F2");

            // Gold bars use 30 per dollar. For example, 9.99 gives a baseline of 300, and a
            // Qunatity of 500 shows 66% Extra after truncation.
            int remainder = (int)(30 * Mathf.Ceil(finalPrice));
            float dividend = refs.goldBarsTabs[i].Qunatity - remainder;
            float percentageValue = (dividend / remainder) * 100;
            refs.goldBarsTabs[i].percentageExtraLabel.text = ((int)percentageValue).ToString() + "% Extra";
        }
    }

    static void UpdateTabTitlesTextures()
    {
        string textureName = string.Empty;
        string closeBtnTextureName = string.Empty;
        // For table 0 the method returns before touching the tab titles.
        switch (cMasterPrefs.Instance.TableId)
        {
            case 0:
                return;
            case 1:
                textureName = "j_main_title_all_four_tabs_bg";
                closeBtnTextureName = "back_button_jungle";
                break;
            default:
                break;
        }

        foreach (GameObject obj in refs.tabTitles)
        {
        }
    }

    #region Set Bundles
    public static void SetBundlesData()
    {
        // During an event sale, the eBundle panel shows fixed figures. They equal what
        // PurchaseCompletBBundle grants and the price BuyBBundle charges. This branch leaves
        // bundleItems and the iBundle panel as they were.
        if (cEventsManager.IsEventSaleValid())
        {
            isBundleEnabled = true;
            refs.eBundleItemLblCoins.text = "600";
            refs.eBundleItemLblBucks.text = "50";
            refs.eBundleItemLblPotions.text = "12";
            refs.eBundleItemLblTokens.text = "30";
            refs.eBundleItemLblGoldbars.text = "300";
            refs.eBundleItemLblPrice.text = "$" + 19.99f.ToString("F2");
            NGUITools.SetActive(refs.eBundle, true);
        }
        else
        {
            NGUITools.SetActive(refs.eBundle, false);
            // Outside an event sale, the two-item offer is built from the player's current
            // balances.
            bundleItems = GetBundleType();
            // The offer appears only when GetBundleType returned two non-null items. Otherwise the
            // else branch hides both panels.
            if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
            {
                isBundleEnabled = true;
                // The iBundle panel follows the scroll UI's visibility, so it stays hidden while
                // the free-shop view has the scroll UI turned off.
                NGUITools.SetActive(refs.iBundle, refs.scrollUI.activeSelf);

                refs.iBundleItemLbl2.text = bundleItems[0].value.ToString();
                refs.iBundleItemLbl3.text = bundleItems[1].value.ToString();

                string imgName = string.Empty;
                // Item 0 sets the sprite on iBundleItemImg2 and item 1 on iBundleItemImg3. These
                // sprite names are the same strings GetItemNamesFromUI maps back to item types.
                for (int i = 0; i < 2; i++)
                {
                    if (bundleItems[i].itemType == mBundleItems.ItemType.bucks)
                    {
                        imgName = "bottom_buck_icon";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
                    {
                        imgName = "goldbar_bottom";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.potion)
                    {
                        imgName = "potion_bottom";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
                    {
                        imgName = "bottom_token_icon";
                    }

                    if (i == 0)
                    {
                        refs.iBundleItemImg2.spriteName = imgName;
                    }
                    else
                    {
                        refs.iBundleItemImg3.spriteName = imgName;
                    }
                }
                // Resizes both icons to their new sprites' native size.
                refs.iBundleItemImg2.MakePixelPerfect();
                refs.iBundleItemImg3.MakePixelPerfect();
            }
            else
            {
                isBundleEnabled = false;
                NGUITools.SetActive(refs.iBundle, false);
                NGUITools.SetActive(refs.eBundle, false);
            }
        }
    }
    #endregion

    public static void Purchase(string pid, float price)
    {
        currentItemPrice = price;
        // Reports the attempt before the store is contacted.
        cAnalyticsInterface.BankIAPTry(pid);
        currentItemPrice = price;
        currentPid = pid;
        // Shows a blocking waiter until a result arrives. PurchaseComplete and PurchaseCanceled
        // hide it.
        cHudDialogs.EnableWaiter();
        // The result comes back asynchronously through the listeners subscribed in Initialize.
        MSShopManager.StartPurchase(pid);
    }

    public static void NetworkUnavailable()
    {
        cHudDialogs.ShowNetworkDialog();
    }

    public static void PurchasesDisabled()
    {
        // Only iOS shows a dialog here. On other platforms this callback does nothing.
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cHudDialogs.ShowEnableIOSPaymentsDialog();
        }
    }

    public static void PurchaseFailed(MSShopTranResult result)
    {
        cAnalyticsInterface.BankIAPFailed(currentPid);

        // A developer-error code gets the Google login dialog. Every other failure gets the
        // generic error dialog.
        if (result.errorCode == MSShopErrorCode.DEVELOPER_ERROR)
        {
            cHudDialogs.ShowGoogleLoginError();
        }
        else
        {
            cHudDialogs.ShowErrorDialog();
        }
    }

    public static void PurchaseCanceled()
    {
        cAnalyticsInterface.BankIAPCancel(currentPid);
        cHudDialogs.DisableWaiter();
    }

    public static void PurchaseComplete(MSShopTranResult result)
    {
        // A null result is reported to the server, and the method returns before granting
        // anything, saving or hiding the waiter.
        bool isNull = object.Equals(result, null);
        if (isNull)
        {
            string reason = string.Empty;
            if (isNull)
            {
                reason = "MSShopTranResult object is null";
            }
            cServerController.Instance.SendBadData(gConstants.ErrorCodes.InAppNullExceptionError, reason);
            return;
        }

        // Marks the user as paid once, on their first successful purchase. From then on SetSale
        // puts sales on the lower half of each tab list instead of the upper half.
        if (cMasterPrefs.Instance.PaidUserEventSent == false)
        {
            cAnalyticsInterface.UserPaid();
            cMasterPrefs.Instance.PaidUserEventSent = true;
        }

        // Rewards follow the product id the store reports, not currentPid.
        string pid = result.productId;

        cHudDialogs.DisableWaiter();
        int amt = 0;

        // Each branch accepts both the regular (d0) and sale (d20) id and grants the same amounts
        // either way. The price argument is the regular price rounded up to whole dollars, for
        // example 0.99 to 1 and 49.99 to 50, and it is added to the lifetime spend totals.
        if (pid == "k_coinparty_pharaoh_dozer_slot_Coins_d0_v50" || pid == "k_coinparty_pharaoh_dozer_slot_Coins_d20_v50")
        {
            amt = 50;
            AddCoins(50, (int)Math.Ceiling(0.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Coins_d0_v300" || pid == "k_coinparty_pharaoh_dozer_slot_Coins_d20_v300")
        {
            amt = 300;
            AddCoins(300, (int)Math.Ceiling(4.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Coins_d0_v650" || pid == "k_coinparty_pharaoh_dozer_slot_Coins_d20_v650")
        {
            amt = 650;
            AddCoins(650, (int)Math.Ceiling(9.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Coins_d0_v1500" || pid == "k_coinparty_pharaoh_dozer_slot_Coins_d20_v1500")
        {
            amt = 1500;
            AddCoins(1500, (int)Math.Ceiling(19.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Coins_d0_v4000" || pid == "k_coinparty_pharaoh_dozer_slot_Coins_d20_v4000")
        {
            // Extras granted with a pack pass price 0, so they count toward item totals but not
            // toward spend.
            amt = 4000;
            AddCoins(4000, (int)Math.Ceiling(49.99f));
            AddPotions(5, 0);
            AddGoldBars(25, 0);
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v200" || pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v200")
        {
            amt = 200;
            AddBucks(200, (int)Math.Ceiling(19.99f));
            AddPotions(10, 0);
            AddCoins(250, 0);
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v75" || pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v75")
        {
            amt = 75;
            AddBucks(75, (int)Math.Ceiling(9.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v30" || pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v30")
        {
            amt = 30;
            AddBucks(30, (int)Math.Ceiling(4.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v10")
        {
            amt = 10;
            AddBucks(10, (int)Math.Ceiling(1.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v100" || pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v100")
        {
            amt = 100;
            AddTokens(100, (int)Math.Ceiling(19.99f));
            AddPotions(5, 0);
            AddGoldBars(100, 0);
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v35" || pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v35")
        {
            amt = 35;
            AddTokens(35, (int)Math.Ceiling(9.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v15" || pid == "k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v15")
        {
            amt = 15;
            AddTokens(15, (int)Math.Ceiling(4.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Potions_d0_v1")
        {
            amt = 1;
            AddPotions(1, (int)Math.Ceiling(0.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Potions_d0_v4")
        {
            amt = 4;
            AddPotions(4, (int)Math.Ceiling(1.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_Potions_d0_v15" || pid == "k_coinparty_pharaoh_dozer_slot_Potions_d20_v15")
        {
            amt = 15;
            AddPotions(15, (int)Math.Ceiling(4.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v200" || pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v200")
        {
            amt = 200;
            AddGoldBars(amt, (int)Math.Ceiling(4.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v500" || pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v500")
        {
            amt = 500;
            AddGoldBars(amt, (int)Math.Ceiling(9.99f));
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v1200" || pid == "k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v1200")
        {
            amt = 1200;
            AddGoldBars(amt, (int)Math.Ceiling(19.99f));
            AddPotions(10, 0);
            AddTokens(5, 0);
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_BronzeKey_d0_v1")
        {
            cQuestCard.isCellPurchased = true;
            int id = cMasterPrefs.Instance.CurrentQuestCard;
            cQuestCard.RevealCell(cQuestCard.cardsTableId);
            cQuest.OpenCard(id);
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_iBundle")
        {
            PurchaseCompletIBundle();
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_eBundle")
        {
            PurchaseCompletEBundle();
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_bBundle")
        {
            PurchaseCompletBBundle();
        }
        else if (pid == "k_coinparty_pharaoh_dozer_slot_starterpack")
        {
            PurchaseCompletSBundle();
        }

        // Saves after all grants so that the granted balances persist.
        cMasterPrefs.Instance.WriteToDisk();

        Singleton<cServerController>.Instance.SetIAPData(pid);

        // Reports currentItemPrice from the last Purchase call, which is the price actually
        // charged.
        cAnalyticsInterface.BankIAPSuccess(result.productId, currentItemPrice, amt);
        cAudio.PlaySound(cAudio.Sound.coinBuyComplete);



        // Balances have changed, so the bundle offer and layout are rebuilt if the shop is open.
        RecalculateBundle();
    }
    #region Purchase Complete i-Bundle

    /// <summary>
    /// Side output of GetItemNamesFromUI, read straight after that call in the fallback path.
    /// </summary>
    private static int quantityFromUI = 0;
    static void PurchaseCompletIBundle()
    {
        Debug.Log("Hello i am in purchase complete bundle");
        // The i-bundle always grants 150 coins before its two variable items.
        int quantity = 150;
        cData.AddCoins(150);

        for (int i = 0; i < 2; i++)
        {
            // First choice is the copy that BuyIBundle queued, so the award matches what was
            // offered at purchase time.
            if (gSimulation.bundleItemsInBuyQueue != null && gSimulation.bundleItemsInBuyQueue[i] != null)
            {
                Debug.Log("Hello i am in purchase complete bundle 1");
                mBundleItems.ItemType type = gSimulation.bundleItemsInBuyQueue[i].itemType;
                quantity = gSimulation.bundleItemsInBuyQueue[i].value;
                Debug.Log("Hello i am in purchase complete bundle 1 " + type.ToString() + " Quantity " + quantity);
                AwardUserBundleItem(type, quantity);
            }
            else if (cUI.activeId == cUI.UI.shop && refs != null && refs.iBundleItemImg2 != null)
            {
                Debug.Log("Hello i am in purchase complete bundle 2");
                string imgName = (i == 0 ? refs.iBundleItemImg2.spriteName : refs.iBundleItemImg3.spriteName);
                mBundleItems.ItemType type = GetItemNamesFromUI(imgName);
                //Should not take the value displayed in the UI. Because there are cases where its is possible its gets changed in the os (Eg-China we need to award same quantity)
                AwardUserBundleItem(type, quantityFromUI);
            }
            else
            {
                Debug.Log("Hello i am in purchase complete bundle 3");
                cData.AddDollars(15);
                cData.AddGoldbars(30);
                cData.AddPotions(5);
                cData.AddSpinTokens(8);
                string reason = "Awarding user Default IBundle data. Missed awarding IAP for user:" + cFBStateManager.fbId + " ==name:" + cFBStateManager.fbName;
                RefreshLabels();
                return;
            }
        }
        RefreshLabels();
    }

    /// <summary>
    /// Maps a sprite name back to an item type and sets quantityFromUI as a side effect. Known
    /// names give bucks 15, gold bars 30, potions 5 and tokens 8. Any other name falls back to 8
    /// spin tokens.
    /// </summary>
    static mBundleItems.ItemType GetItemNamesFromUI(string imgName)
    {
        mBundleItems.ItemType t = mBundleItems.ItemType.none;
        if (imgName == "bottom_buck_icon")
        {
            t = mBundleItems.ItemType.bucks;
            quantityFromUI = 15;
        }
        else if (imgName == "goldbar_bottom")
        {
            t = mBundleItems.ItemType.goldBars;
            quantityFromUI = 30;
        }
        else if (imgName == "potion_bottom")
        {
            quantityFromUI = 5;
            t = mBundleItems.ItemType.potion;
        }
        else if (imgName == "bottom_token_icon")
        {
            quantityFromUI = 8;
            t = mBundleItems.ItemType.spinToken;
        }
        else
        {
            quantityFromUI = 8;
            t = mBundleItems.ItemType.spinToken;
        }
        return t;
    }

    /// <summary>
    /// The type none, or any type not listed here, grants nothing.
    /// </summary>
    static void AwardUserBundleItem(mBundleItems.ItemType type, int quantity)
    {
        if (type == mBundleItems.ItemType.bucks)
        {
            cData.AddDollars(quantity);
        }
        else if (type == mBundleItems.ItemType.goldBars)
        {
            cData.AddGoldbars(quantity);
        }
        else if (type == mBundleItems.ItemType.potion)
        {
            cData.AddPotions(quantity);
        }
        else if (type == mBundleItems.ItemType.spinToken)
        {
            cData.AddSpinTokens(quantity);
        }
    }

    #endregion

    #region purchase complete E Bundle
    /// <summary>
    /// Grants fixed amounts straight through cData, so unlike the AddX methods it does not touch
    /// the Iap count or price totals. It then refreshes whichever screen is showing.
    /// </summary>
    static void PurchaseCompletEBundle()
    {
        Debug.Log("Hello i am in E purchase complete E bundle");
        cData.AddCoins(300);
        cData.AddDollars(30);
        cData.AddPotions(6);
        cData.AddSpinTokens(15);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            // With the main menu dialog open, the dialog is shown again and the potion count
            // updated. Otherwise the HUD's potion and coin texts are updated.
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }
    #endregion
    #region Purchase Complete B Bundle
    /// <summary>
    /// Grants the same fixed amounts that the eBundle panel advertises during an event sale, then
    /// refreshes the visible screen the same way as the E bundle.
    /// </summary>
    static void PurchaseCompletBBundle()
    {
        Debug.Log("Hello i am in B purchase complete B bundle");
        cData.AddGoldbars(300);
        cData.AddCoins(600);
        cData.AddDollars(50);
        cData.AddPotions(12);
        cData.AddSpinTokens(30);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }
    #endregion

    #region Purchase Complete S Bundle
    /// <summary>
    /// Grants exactly what PurchaseCompletBBundle grants and refreshes the screen the same way.
    /// </summary>
    static void PurchaseCompletSBundle()
    {
        Debug.Log("Hello i am in S purchase complete S bundle");
        cData.AddGoldbars(300);
        cData.AddCoins(600);
        cData.AddDollars(50);
        cData.AddPotions(12);
        cData.AddSpinTokens(30);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }
    #endregion
    /// <summary>
    /// Works only while the shop is the active UI, because both calls dereference refs.
    /// </summary>
    static void RecalculateBundle()
    {
        if (cUI.activeId == cUI.UI.shop)
        {
            SetBundlesData();
            AdjustScrollAndPrices();
        }
    }

    /// <summary>
    /// Clearing refs makes RefreshLabels a no-op until the next OnOpen. shopCameraSnap is not reset
    /// here.
    /// </summary>
    public static void OnClose()
    {
        isFreeShopOpen = false;
        isFreeShopRedirect = false;
        cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        refs = null;
    }
    #region Adjust scroll positions
    /// <summary>
    /// With a bundle shown, the scroll's bottom bound sits at y -243 and the content at 301.
    /// Without one, the bound drops to -391 and the content to 225. The x position is kept.
    /// </summary>
    static void AdjustScrollAndPrices()
    {
        if (isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258, -243, 0);
            refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 301, 0);
        }
        else if (!isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258, -391, 0);
            refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 225, 0);
        }
    }

    #endregion
    /// <summary>
    /// Switches to the offer wall: drag scrolling and the scroll UI are turned off, the counts are
    /// hidden, and the camera and glow get darker colors given as byte values over 255.
    /// cFreeShop.OnOpen runs last, after the view is set up.
    /// </summary>
    public static void ShowFreeShopUI()
    {
        isFreeShopOpen = true;
        refs.dragComp.enabled = false;
        refs.scrollDetector.SetActive(false);
        refs.countsGroup.SetActive(false);
        NGUITools.SetActive(refs.offerWallUI, true);
        NGUITools.SetActive(refs.banner20, false);
        NGUITools.SetActive(refs.scrollUI, false);
        refs.camera.GetComponent<Camera>().backgroundColor = new Color(9f / 255f, 38f / 255f, 46f / 255f);
        refs.glow_right.color = new Color(15f / 255f, 68f / 255f, 77f / 255f);
        refs.title.text = "FREE SHOP";
        cFreeShop.OnOpen();
    }

    /// <summary>
    /// The scroll UI is turned back on before RecalculateBundle because SetBundlesData uses its
    /// active state to decide whether the iBundle panel is shown.
    /// </summary>
    public static void HideFreeShopUI()
    {
        isFreeShopOpen = false;
        refs.countsGroup.SetActive(true);
        NGUITools.SetActive(refs.offerWallUI, false);
        NGUITools.SetActive(refs.scrollUI, true);
        RecalculateBundle();
        refs.camera.GetComponent<Camera>().backgroundColor = new Color(0f, 62f / 255f, 57f / 255f); ;
        refs.dragComp.enabled = true;
        refs.scrollDetector.SetActive(true);
        refs.countsGroup.transform.localPosition = new Vector3(refs.countsGroup.transform.localPosition.x, 368.7f, 0);
        refs.glow_right.color = new Color(0f, 135f / 255f, 107f / 255f);
        refs.title.text = "COIN SHOP";
    }
    #region Refresh Lables
    /// <summary>
    /// Guarded so that purchase callbacks can call it from any screen. It writes only while the
    /// shop is active and its labels exist.
    /// </summary>
    public static void RefreshLabels()
    {
        if (cUI.activeId == cUI.UI.shop && refs != null && refs.lblBucks != null)
        {
            refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
            refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
            refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
            refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
            refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
            refs.lblfreeShopCoins.text = cMasterPrefs.Instance.Coins.ToString();
        }
    }

    #endregion
    public static void SetFreeShopDefaultBanner(bool enable)
    {
        NGUITools.SetActive(refs.freeShopDefaultBanner, enable);
    }

    #region Collect Items
    #region Add Items
    /// <summary>
    /// cData.AddCoins returns the new balance, which goes to the HUD on the main menu. The count
    /// and price are added to lifetime purchase totals.
    /// </summary>
    public static void AddCoins(int amount, int price)
    {
        int balance = cData.AddCoins(amount);
        cMasterPrefs.Instance.IapCoinsCount += amount;
        cMasterPrefs.Instance.IapCoinsPrice += price;
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.SetCoinText(balance.ToString());
        }
        RefreshLabels();
    }

    public static void AddBucks(int amount, int price)
    {
        cData.AddDollars(amount);
        cMasterPrefs.Instance.IapBucksCount += amount;
        cMasterPrefs.Instance.IapBucksPrice += price;
        RefreshLabels();
    }

    public static void AddTokens(int amount, int price)
    {
        cData.AddSpinTokens(amount);
        cMasterPrefs.Instance.IapTokenCount += amount;
        cMasterPrefs.Instance.IapTokenPrice += price;
        RefreshLabels();
    }

    /// <summary>
    /// Unlike the other AddX methods, potions also update the HUD count and the karma dialog's buy
    /// button while the main menu is active.
    /// </summary>
    public static void AddPotions(int amount, int price)
    {
        cData.AddPotions(amount);
        cMasterPrefs.Instance.IapPotionsCount += amount;
        cMasterPrefs.Instance.IapPotionsPrice += price;
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.UpdatePotionCount();
            cHudDialogs.UpdateKarmaDlgBuyBtn();
        }
        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
    }

    public static void AddGoldBars(int amount, int price)
    {
        cData.AddGoldbars(amount);
        cMasterPrefs.Instance.IapGoldbarsCount += amount;
        cMasterPrefs.Instance.IapGoldbarsPrice += price;
        RefreshLabels();
    }
    #endregion
    #endregion

    #region Buy Items
    #region Coins
    /// <summary>
    /// The isSale flag picks the d20 sale id and a 20%-off price instead of the d0 id. For example,
    /// 49.99 becomes 39.99. The price passed here becomes currentItemPrice for analytics.
    /// </summary>
    public static void Buy4000Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d20_v4000", 39.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d0_v4000", 49.99f);
        }
    }

    public static void Buy1500Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d20_v1500", 15.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d0_v1500", 19.99f);
        }
    }

    public static void Buy650Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d20_v650", 7.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d0_v650", 9.99f);
        }
    }


    public static void Buy300Coins(bool isSale)
    {

        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d20_v300", 3.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d0_v300", 4.99f);
        }
    }

    /// <summary>
    /// This pack has no sale variant.
    /// </summary>
    public static void Buy50Coins()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_Coins_d0_v50", 0.99f);
    }
    #endregion

    #region Dollars
    public static void Buy200Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v200", 15.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v200", 19.99f);
        }
    }

    public static void Buy75Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v75", 7.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v75", 9.99f);
        }
    }


    public static void Buy30Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v30", 3.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v30", 4.99f);
        }
    }

    public static void Buy10Bucks()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v10", 1.99f);
    }
    #endregion

    #region Tokens

    public static void Buy35Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v35", 7.99f);
        }
        else
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v35", 9.99f);
        }
    }

    public static void Buy15Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v15", 3.99f);
        }
        else
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v15", 4.99f);
        }
    }


    public static void Buy100Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v100", 15.99f);
        }
        else
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v100", 19.99f);
        }
    }
    #endregion

    #region offers
    public static void BuyBronzeKey()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_BronzeKey_d0_v1", 4.99f);
    }
    #endregion

    #region Potions
    public static void Buy15Potions(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Potions_d20_v15", 3.99f);
        }
        else
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_Potions_d0_v15", 4.99f);
        }
    }

    public static void Buy4Potions()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_Potions_d0_v4", 1.99f);
    }

    /// <summary>
    /// Records potion as the UI sender and logs a bank-open event itself, which the other Buy
    /// methods leave to OnOpen.
    /// </summary>
    public static void Buy1Potions()
    {
        cUI.sender = cUI.UI.potion;
        cAnalyticsInterface.BankOpen();
        Purchase("k_coinparty_pharaoh_dozer_slot_Potions_d0_v1", 0.99f);
    }
    #endregion

    #region Bars
    public static void Buy1200GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v1200", 15.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v1200", 19.99f);
        }
    }


    public static void Buy500GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v500", 7.99f);
        }
        else
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v500", 9.99f);
        }
    }


    public static void Buy200GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v200", 3.99f);
        }
        else
        {

            Purchase("k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v200", 4.99f);
        }
    }
    #endregion
    //Bundle
    #region Bundles Section
    public static void BuyIBundle()
    {
        // Copies the two offered items into new objects placed in the buy queue, so the award uses
        // the items as offered even if bundleItems is recomputed before the store answers. Without
        // a valid offer, the bundle panels are hidden and the layout reset instead.
        if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
        {
            mBundleItems[] tempBundleList = new mBundleItems[2];
            tempBundleList[0] = new mBundleItems();
            tempBundleList[0].itemType = bundleItems[0].itemType;
            tempBundleList[0].value = bundleItems[0].value;

            tempBundleList[1] = new mBundleItems();
            tempBundleList[1].itemType = bundleItems[1].itemType;
            tempBundleList[1].value = bundleItems[1].value;

            gSimulation.bundleItemsInBuyQueue = tempBundleList;
            Purchase("k_coinparty_pharaoh_dozer_slot_iBundle", 4.99f);
        }
        else
        {
            isBundleEnabled = false;
            NGUITools.SetActive(refs.iBundle, false);
            NGUITools.SetActive(refs.eBundle, false);
            AdjustScrollAndPrices();
        }

    }

    /// <summary>
    /// The E, B and starter bundles have fixed contents and prices, so they need no queued items.
    /// </summary>
    public static void BuyEBundle()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_eBundle", 9.99f);
    }

    public static void BuyBBundle()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_bBundle", 19.99f);
    }

    public static void BuyStarterBundle()
    {
        Purchase("k_coinparty_pharaoh_dozer_slot_starterpack", 9.99f);
    }


    /// <summary>
    /// Picks two item types the player is low on. The first pass tests balances against row 0's
    /// strict thresholds and the second against row 1's looser ones, each scanning in potion,
    /// bucks, token, gold-bar order. A pick is refused if it matches bIndex, the last pick, and
    /// since at most one pick can exist when a pass ends, the two picks are always different. The
    /// method returns as soon as two are found, otherwise null. For example, with balances potion
    /// 2, bucks 50, tokens 10 and gold 20, pass 0 picks only gold (20 &lt;= 30), and pass 1 picks
    /// potion (2 &lt;= 5), giving goldBars 30 then potion 3.
    /// </summary>
    public static mBundleItems[] GetBundleType()
    {
        //2 bundle item can display in i bundle
        int bIndex = -1;
        int totalBItemsCount = 0;

        // The order here must match the columns of itemsCheckValueLst and itemsValueLst and the
        // order of itemsTypeLst.
        int[] itemsBalanceLst = new int[4] { cMasterPrefs.Instance.InstantKarmaCount, cMasterPrefs.Instance.Dollars, cMasterPrefs.Instance.SpinTokens, cMasterPrefs.Instance.GoldBars }; //{Potion,bucks,token,goldbar} 
        mBundleItems.ItemType[] itemsTypeLst = new mBundleItems.ItemType[4] { mBundleItems.ItemType.potion, mBundleItems.ItemType.bucks, mBundleItems.ItemType.spinToken, mBundleItems.ItemType.goldBars }; // {Potion,bucks,token,goldbar} -- the values of ItemType
        mBundleItems[] returnedVal = new mBundleItems[2];
        for (int i = 0; i < 2; i++)
        {

            for (int j = 0; j < itemsBalanceLst.Length; j++)
            {
                if (itemsBalanceLst[j] <= itemsCheckValueLst[i, j] && bIndex != j)
                {
                    totalBItemsCount += 1;
                    bIndex = j;
                    returnedVal[totalBItemsCount - 1] = new mBundleItems();
                    returnedVal[totalBItemsCount - 1].itemType = itemsTypeLst[j];
                    returnedVal[totalBItemsCount - 1].value = itemsValueLst[j];
                    // Returns as soon as both slots are filled, which can happen in the middle of
                    // the first pass.
                    if (totalBItemsCount == returnedVal.Length)
                    {
                        return returnedVal;
                    }
                }
            }
        }
        // Fewer than two qualifying types across both passes means no offer.
        return null;
    }
    #endregion
    #endregion
    #endregion

    static bool IsWeekend
    {
        get
        {
            // Uses the device's local clock and reads it twice, so a call made exactly across
            // midnight could see two different days.
            return DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
        }
    }

    #region Product Id
    /// <summary>
    /// Product catalogue passed to the iOS, Amazon and Windows backends in Initialize. Every id
    /// listed here has a branch in PurchaseComplete.
    /// </summary>
    public static string[] productIds = {
		"k_coinparty_pharaoh_dozer_slot_Coins_d0_v50",
		"k_coinparty_pharaoh_dozer_slot_Coins_d0_v300",
		"k_coinparty_pharaoh_dozer_slot_Coins_d0_v650",
		"k_coinparty_pharaoh_dozer_slot_Coins_d0_v1500",
		"k_coinparty_pharaoh_dozer_slot_Coins_d0_v4000",
		"k_coinparty_pharaoh_dozer_slot_Coins_d20_v50",
		"k_coinparty_pharaoh_dozer_slot_Coins_d20_v300",
		"k_coinparty_pharaoh_dozer_slot_Coins_d20_v650",
		"k_coinparty_pharaoh_dozer_slot_Coins_d20_v1500",
		"k_coinparty_pharaoh_dozer_slot_Coins_d20_v4000",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v200",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v30",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v75",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d0_v10",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v200",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v30",
		"k_coinparty_pharaoh_dozer_slot_PartyBucks_d20_v75",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v100",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v15",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d0_v35",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v100",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v15",
		"k_coinparty_pharaoh_dozer_slot_SpinTokens_d20_v35",
		"k_coinparty_pharaoh_dozer_slot_BronzeKey_d0_v1",
		"k_coinparty_pharaoh_dozer_slot_Potions_d0_v1",
		"k_coinparty_pharaoh_dozer_slot_Potions_d0_v4",
		"k_coinparty_pharaoh_dozer_slot_Potions_d0_v15",
		"k_coinparty_pharaoh_dozer_slot_Potions_d20_v15",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v200",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v200",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v500",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v500",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d0_v1200",
		"k_coinparty_pharaoh_dozer_slot_GoldBars_d20_v1200",
		"k_coinparty_pharaoh_dozer_slot_iBundle",
		"k_coinparty_pharaoh_dozer_slot_eBundle",
        "k_coinparty_pharaoh_dozer_slot_bBundle",
        "k_coinparty_pharaoh_dozer_slot_starterpack"
	};
    #endregion

}

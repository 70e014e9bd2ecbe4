/*
 * Holds editor-assigned references for the shop: currency counters, banners, error texts, scroll
 * and offer wall views, two bundle layouts, per-currency tab and cell arrays, scroll bounds and
 * themed headers and footers. It has no logic, and shop code reads and toggles these fields
 * directly.
 */
using UnityEngine;

public class pUIShopReferences : MonoBehaviour
{
    #region Counters

    /// <summary>
    /// Six counter labels declared at once, the last for free shop coins.
    /// </summary>
    public UILabel lblBucks,
        lblCoins,
        lblTokens,
        lblPotion,
        lblGoldBars,
        lblfreeShopCoins;

    #endregion

    #region Banners
    public GameObject banner20, banner;
    #endregion

    #region DialogGroup
    public GameObject dlgGroup;
    #endregion
    #region None Available Offers
    /// <summary>
    /// Three text objects for the no-offers case: error, internet and settings.
    /// </summary>
    public GameObject txtError;

    public GameObject txtInternet;

    public GameObject txtSettings;

    #endregion

    #region Scroll
    public GameObject scrollUI;

    public GameObject offerWallUI;

    /// <summary>
    /// UICamera component, the same type as camera below.
    /// </summary>
    public UICamera dragComp;
    #endregion

    #region Bundles
    /// <summary>
    /// The iBundle layout fills item slots 2 and 3, each with its own image and label.
    /// </summary>
    public GameObject iBundle;

    public UISprite iBundleItemImg2;

    public UILabel iBundleItemLbl2;

    public UISprite iBundleItemImg3;

    public UILabel iBundleItemLbl3;
    
    /// <summary>
    /// The eBundle layout shows five currency amounts and a price label.
    /// </summary>
    public GameObject eBundle;

    public UILabel eBundleItemLblCoins;
    public UILabel eBundleItemLblBucks;
    public UILabel eBundleItemLblPotions;
    public UILabel eBundleItemLblTokens;
    public UILabel eBundleItemLblGoldbars;
    public UILabel eBundleItemLblPrice;
    #endregion

    public GameObject cellFreeShop;

    /// <summary>
    /// One pShopTabRef array for each of the five currencies.
    /// </summary>
    public pShopTabRef[] coinsTabs, bucksTabs, TokensTabs, potionsTabs, goldBarsTabs;

    public GameObject countsGroup;

    public UILabel title;

    public UISprite glow_right;

    public UICamera camera;

    #region Headers Footers
    public GameObject oceanHeaderFooterParent;
    public GameObject jungleHeaderFooterParent;

    #endregion

    public GameObject backBtn;

    #region Tab
    /// <summary>
    /// Tab titles plus one cell array for each of the five currencies, each sized in the editor.
    /// </summary>
    public GameObject[] tabTitles;

    public GameObject[] coinCells;

    public GameObject[] dollarCells;

    public GameObject[] spinTokenCells;

    public GameObject[] potionCells;
    public GameObject[] goldBarCells;
    #endregion

    #region Scroll Bound
    /// <summary>
    /// Two corner objects marking the scroll bounds.
    /// </summary>
    public GameObject bottomRightBound;
    public GameObject topLeftBound;
    #endregion

    public GameObject eventBundleParent;

    public GameObject EventBgStrips;

    public GameObject scrollDetector;

    public GameObject freeShopDefaultBanner;

}

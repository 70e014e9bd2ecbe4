/*
 * Holds editor-assigned references to the grand wheel screen: dialogue counters, the wheel, the
 * win dialogue, themed backgrounds, the prize box and tutorial markers. It has no logic of its
 * own, and other code reads these public fields directly. Renaming a field drops its serialized
 * assignment in scenes and prefabs, so names must stay as they are, odd spellings included.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUIGrandWheelReferences : MonoBehaviour
{
    /// <summary>
    /// Serialized list, filled in the editor, of objects grouped for a shared default deactivation.
    /// </summary>
    public List<GameObject> defaultDeactivationList;
    
    public UILabel wheel_title;
    
    #region Dialogue
    public GameObject dialogGroup;
	public GameObject btnClose;
    public GameObject btnBuyTokens;
    /// <summary>
    /// One label per shown balance. This single declaration makes five separate serialized fields.
    /// </summary>
    public UILabel lblSpinTokens,
        lblCoins,
        lblBucks,
        lblGoldBar,
		lblDiamond;
    #endregion
    
    #region Wheel
    public GameObject imgWheelSpinner;
    
    public UIImageButton btnSpin;
    
    /// <summary>
    /// Separate plain and mega notch objects.
    /// </summary>
    public GameObject img_notch;
    public GameObject img_notch_mega;
    
    public GameObject wheelCircleBgFortuneOcean;
	
    #endregion
    
    #region Win Dialogue
    public GameObject dlg_bg, dlg_shade;
    /// <summary>
    /// Each declaration line lists several fields, and each name is its own serialized slot,
    /// including the paired left and right icons.
    /// </summary>
    public GameObject dlg_won_caption,
        dlg_btn_ok, dlg_btn_ok_sprite,
        
        dlg_caption_tokens,
        dlg_icon_token_left, dlg_icon_token_right,
        
        dlg_btn_cancel, dlg_btn_cancel_sprite,
        dlg_btn_tv_ads, dlg_btn_coin_shop,
        dlg_btn_tv_ads_sprite, dlg_btn_coin_shop_sprite;
    
    public GameObject dlg_lbl_item_title,
        dlg_left_coins, dlg_left_dollars,
        dlg_right_coins, dlg_right_dollars,
        dlg_icon_left_GoldBar, dlg_icon_right_GoldBar,
        dlg_icon_left_Diamonds, dlg_icon_right_Diamonds;

    #region Right_Left Reward Check

    public GameObject dlg_tokens_ok;
    public GameObject dlg_tokens_ok_sprite;

	/// <summary>
	/// Typed as UISprite so the left and right prize images can be changed without a GetComponent
	/// lookup.
	/// </summary>
	public UISprite dlg_right_prize, dlg_left_prize;

    #endregion

    #endregion

    #region Headers Footers
    /// <summary>
    /// Ocean and jungle versions are kept as matching pairs here and in the wheel and table
    /// background fields below.
    /// </summary>
    public GameObject oceanHeaderFooterParent;
    public GameObject jungleHeaderFooterParent;

    #endregion

    public GameObject wheelOcean;
    public GameObject wheelJungle;

    public GameObject CloseBtn;

    #region Camera
    public Camera UICamera;


    #endregion 

    #region SwipeToSpin
    public UISprite swipeToSpin;
    #endregion

    #region Bottom bg
    public UISprite grandBottomBg;
    public UISprite megaBottomBg;   
    #endregion

    #region TokenIcon
    public UISprite tokenIcon;
    #endregion

    #region info bg
    public UISprite getMoreInforBg;
    #endregion

    #region Table Bg Elements
    public GameObject oceanTableBgElements;
    public GameObject jungleTableBgElements;
    #endregion

    #region PrizeBox
    public GameObject prizeBox;
	/// <summary>
	/// The odd capitalisation of prizeBoXPrefab must stay, because its serialized value is stored
	/// under that exact name.
	/// </summary>
	public GameObject prizeBoXPrefab;
	public GameObject prizeBoxParent;
	public GameObject Prize2D;
    public UISprite prizeSprite;
    public  eStarsTrailWheel starAnimator;
    #endregion
    public GameObject diamondDialog;
    public UILabel diamondCount;
    public UILabel you_Win_description;
    public GameObject winBg;
    
    #region Wheel Tutorial
    public GameObject newsFeedSpinSlot;
    public GameObject newsFeedVideo;
    public GameObject newsFeedVideoButton;
    public GameObject tutorialArrow;
    #endregion
}

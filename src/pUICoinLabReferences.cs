/*
 * Gathers the coin lab screen's references: the slot sets and tab and background for coins, karma
 * and special, panels, cameras, dialogs, info objects and karma sprites and labels. It holds no
 * logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUICoinLabReferences : MonoBehaviour
{
    /// <summary>
    /// A list of objects gathered for deactivation by the code that reads it; this component never
    /// touches them itself.
    /// </summary>
    public List<GameObject> defaultDeactivationList;

    /// <summary>
    /// One slot set per tab; each matches a tab and background object below.
    /// </summary>
    public List<GameObject> coin_slot_set;
    public List<GameObject> karma_slot_set;
    public List<GameObject> special_slot_set;

    public GameObject tab_coins;
    public GameObject tab_karma;
    public GameObject tab_special;
    public GameObject bg_coins;
    public GameObject bg_karma;
    public GameObject bg_special;
    public UISprite back_button_bg;
    public UISprite bgGlowLeft;
    public UISprite bgChessTexture;
    public GameObject tutorialArrow;
    public GameObject scroll_view_panel;
    public UIDraggableCamera draggable_camera;
    public UILabel dollars;
    public UIPanel main_panel;
    public UIPanel scroll_panel;
    /// <summary>
    /// Each need dialog is split into Regular and Tweenables arrays, both sized in the inspector.
    /// </summary>
    public GameObject[] dlgNeedDollarsRegular;
    public GameObject[] dlgNeedDollarsTweenables;
    public GameObject[] dlgNeedRecipeRegular;
    public GameObject[] dlgNeedRecipeTweenables;
    public UICamera camBackground;
    public UICamera camScroller;
    public GameObject shinePrefab;
    public BoxCollider scrollDetector;
    public GameObject infoText;
    public GameObject infoDlgBg;
    public GameObject infoDialog;
    public GameObject backBtn;
    /// <summary>
    /// Karma sprites and labels exist only for 7, 8 and 9, as separate fields.
    /// </summary>
    public UISprite karmaSprite_7;
    public UISprite karmaSprite_8;
    public UISprite karmaSprite_9;
    public UILabel karmaLabel_7;
    public UILabel karmaLabel_8;
    public UILabel karmaLabel_9;
}

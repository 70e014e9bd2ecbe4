/*
 * Holds editor-assigned references for the options screen: on and off button pairs, version
 * labels, what's new dialogs, player stat labels, offline regen labels, button backgrounds, themed
 * headers and footers, back button, camera and menu glows. It has no logic.
 */
using UnityEngine;

public class pUIOptionReferences : MonoBehaviour
{
    #region Buttons

    /// <summary>
    /// Each setting has separate on and off button objects rather than one toggle.
    /// </summary>
    public GameObject btnSoundOn;
    public GameObject btnSoundOff;

    public GameObject btnMusicOn;
    public GameObject btnMusicOff;

    public GameObject btnNotificationsOn;
    /// <summary>
    /// The spelling btnNotifcationsOff is the serialized key and must stay as it is.
    /// </summary>
    public GameObject btnNotifcationsOff;
    public GameObject vibrationRedStrip;
    #endregion

    #region Vewrsion Label
    public UILabel lblVersion;
    #endregion

    #region What's New
    /// <summary>
    /// dialogGroup and whatsNewDialogGroup are separate objects, although both regions carry the
    /// same title.
    /// </summary>
    public GameObject dialogGroup;
    #endregion
    #region What's New
    public GameObject whatsNewDialogGroup;
    public GameObject whatsNewDialogDetail;
    #endregion
    public UILabel currentVersion;

    public GameObject dialogBlocker;

    public UILabel level;
    public UILabel currentCoins;
    public UILabel xpToNextLevel;
    public UILabel regenLimit;
    /// <summary>
    /// Offline regen is split into minute and second labels, plus a caption label and a group for
    /// the seconds label.
    /// </summary>
    public UILabel OfflineRegenMin;
    public UILabel OfflineRegenSec;
    public UILabel OfflineRegenLabel;
    public GameObject SecLabelGrp;

    #region Feedback
    public UISprite feedbackBtnBg;
    #endregion

    #region Help 
    public UISprite helpBtnBg;
    #endregion

    #region WhatsNew Label
    public UISprite whatsnewBtnBg;
    #endregion

    #region Headers Footers
    public GameObject oceanHeaderFooterParent;
    public GameObject jungleHeaderFooterParent;

    #endregion

    public GameObject backBtn;


    public Camera bgCamera;

    public UISprite menuGlowL;
    public UISprite menuGlowR;
}

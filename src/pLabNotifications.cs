/*
 * Holds the lab notification panel: its slide tweens, level and title labels, started and
 * completed backgrounds, offer objects with their count labels, icon arrays and tutorial parts.
 */
using UnityEngine;

public class pLabNotifications : MonoBehaviour
{
    public TweenPosition tween;

    public UILabel level;
    public UILabel title;
    public GameObject bgStarted;
    public GameObject bgCompleted;
    public TweenPosition tweenOfferNotification;
    public UILabel bucksCount;
    public UILabel coinsCount;
    public UILabel tokenCount;
    public UILabel goldBarCount;
    public UILabel potionCount;

    /// <summary>
    /// The initial sizes of 10, 10 and 4 are replaced by inspector data when Unity deserializes the
    /// component, so code should read Length rather than assume them.
    /// </summary>
    public UnityEngine.GameObject[] iconCoins = new GameObject[10];
    public UnityEngine.GameObject[] iconKarma = new GameObject[10];
    public UnityEngine.GameObject[] iconSpeical = new GameObject[4];

    public GameObject offer_slide;
    public GameObject bucksOffer;
    public GameObject coinsOffer;
    public GameObject spinTokenOffer;
    public GameObject goldBarOffer;
    public GameObject potionOffer;
    public GameObject upgradeStartedImage;
    public GameObject tutorialInfoGroup;
    public UILabel tutorialUpgradeTimer;
}

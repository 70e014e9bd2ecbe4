/*
 * Holds the quest map's inspector-assigned objects and also flies the eagle across the map in an
 * endless back-and-forth loop. Start fixes the flight bounds once, picks a direction at random and
 * calls one of the two send methods. Each send method sets up the eagle's TweenPosition for one
 * diagonal leg and registers the other method as its finish handler. The two methods then hand
 * control to each other every time a leg ends.
 */
using System;
using UnityEngine;


public class pQuestReferences : MonoBehaviour
{
    public GameObject questUI;
    public GameObject questPanel;
    public GameObject questCardUI;
    public GameObject questCardCarnivalHF;
    public GameObject questCardVodoHF;
    public GameObject questCardPanel;
    public UICamera jigsawCam;
    public Camera questPfxCam;
    public GameObject clouds;
    public GameObject miniFireWorks;
    public GameObject castleJungle;
    public GameObject castleJungleUnlockPFX;
    public GameObject cannonIsland;
    public GameObject cannonLock;
    public UISprite cannonTick;
    public GameObject shieldIsland;
    public GameObject shieldLock;
    public UISprite shieldTick;
    public GameObject megaDozerIsland;
    public GameObject dozerLock;
    public UISprite dozerTick;
    public GameObject TornadoIsland;
    public GameObject tornadoLock;
    public UISprite tornadoTick;
    public GameObject pigmeIsland;
    public GameObject pigmeLock;
    public UISprite pigmeTick;
    public GameObject angryMonkeyIsland;
    public GameObject angryMonkeyLock;
    public UISprite angryMonkeyTick;
    public GameObject fenceIsland;
    public GameObject fenceLock;
    public UISprite fenceTick;
    public GameObject spirtIsland;
    public GameObject spirtLock;
    public UISprite spirtTick;
    public GameObject backBtnQuest;
    public GameObject backBtnCard;
    public UIPanel subPanel;
    public GameObject arrowOcean;
    public GameObject arrowOcean_Cannon;
    public GameObject arrowOcean_Shield;
    public GameObject arrowOcean_MegaDozer;
    public GameObject arrowOcean_Tornado;
    public GameObject arrowJungle;
    public GameObject arrowJungle_Pigmy;
    public GameObject arrowJungle_JungleDozer;
    public GameObject arrowJungle_Fence;
    public GameObject arrowJungle_Spirit;
    public eQuestIslandClick[] questIslands;
    public GameObject CrownObject;
    public GameObject CrownOriginalParent;

    public GameObject EagleObject;

    /// <summary>
    /// Flight settings shared by both legs; Start computes them once, before the first leg.
    /// </summary>
    private float duration;
    private float leftX;
    private float rightX;
    private float topY;
    private float bottomY;

    void Start()
    {
        duration = 14f;
        leftX = -550f;
        // Mirrors leftX, so every leg spans x from -550 to 550.
        rightX = -1f * leftX;
        topY = UnityEngine.Random.Range(350f, 450f);
        float bottomDifference = topY - 350f;
        // Always -350: for topY 420, bottomDifference is 70, so bottomY is -420 + 70 = -350; only
        // the top end of each leg varies.
        bottomY = -1f * topY + bottomDifference;

        // Integer Range excludes the upper bound, so this is 1 to 9: 6 to 9 (four in nine) start
        // toward the top right, 1 to 5 toward the top left.
        int randomNumber = UnityEngine.Random.Range(1, 10);

        if (randomNumber > 5)
        {
            // Neither send method reads its sender argument, so null is passed.
            SendEagleToTopRight(null);
        }
        else
        {
            SendEagleToTopLeft(null);
        }
    }

    /// <summary>
    /// Flies the eagle from the bottom left to the top right, then hands off to SendEagleToTopLeft
    /// when the tween finishes. If EagleObject has no TweenPosition, nothing happens and the loop
    /// ends.
    /// </summary>
    void SendEagleToTopRight(UITweener pSender)
    {
        TweenPosition tween = EagleObject.GetComponent<TweenPosition>();

        if (tween != null)
        {
            // Positive x scale here and -90 on the other leg mirror the sprite horizontally
            // between the two directions.
            EagleObject.transform.localScale = new Vector3(90,90,1);
            // Reset rewinds the tween's progress, so the new leg starts at from instead of
            // resuming where the last leg stopped.
            tween.Reset();
            tween.from = new Vector3(leftX, bottomY, 0);
            tween.to = new Vector3(rightX, topY, 0);
            tween.duration = duration;
            // Once plays a single pass and then fires onFinished; the repeat comes from the
            // handlers, not from the tween style.
            tween.style = UITweener.Style.Once;

            // Removing before adding keeps at most one handler, this leg's next, on the tween.
            tween.onFinished -= SendEagleToTopRight;
            tween.onFinished -= SendEagleToTopLeft;
            tween.onFinished += SendEagleToTopLeft;

            tween.Play(true);
        }
    }

    /// <summary>
    /// Mirror of SendEagleToTopRight: flies from the bottom right to the top left, then hands off
    /// back to it.
    /// </summary>
    void SendEagleToTopLeft(UITweener pSender)
    {
        TweenPosition tween = EagleObject.GetComponent<TweenPosition>();

        if (tween != null)
        {
            // Negative x scale flips the eagle for the leftward leg.
            EagleObject.transform.localScale = new Vector3(-90, 90, 1);
            tween.Reset();
            tween.from = new Vector3(rightX, bottomY, 0);
            tween.to = new Vector3(leftX, topY, 0);
            tween.duration = duration;
            tween.style = UITweener.Style.Once;

            // Same remove-then-add pattern as the other leg with the roles swapped, so a finish
            // triggers only the opposite leg.
            tween.onFinished -= SendEagleToTopLeft;
            tween.onFinished -= SendEagleToTopRight;
            tween.onFinished += SendEagleToTopRight;

            tween.Play(true);
        }
    }
}

/*
 * Runs the flying box through a fixed path each time it is enabled. The path goes down, then right
 * and left five times, then up, and then the box snaps back to its start. Each iTween move names
 * the next method in its oncomplete, so the steps run as a chain of 4-second moves, seven in all,
 * about 28 seconds. Each step returns early once the object is inactive, which ends the chain. The
 * HUD's tween position is turned on for the side-to-side stage and turned off before the final
 * rise.
 */
using System.Collections;
using UnityEngine;

public class eFlyingBoxAnimation : MonoBehaviour
{
    TweenPosition tween = null;

    #region Private Methods

    void Start()
    {
    }

    void OnEnable()
    {
        // Sets the start point on every enable, so the chain always begins from the same place.
        gameObject.transform.localPosition = new Vector2(-370, 510);

        StartCoroutine(AnimateFlyingBox());
    }

    IEnumerator AnimateFlyingBox()
    {
        // MoveBy distances are relative. The oncomplete method is found by name on this object, so
        // renaming a step method breaks the chain. The coroutine only starts this first move and
        // ends after one frame.
        iTween.MoveBy(gameObject, iTween.Hash("y", - 0.4f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateRight"));

        yield return null;
    }

    private void AnimateRight()
    {
        // Stops the chain if the box was hidden partway through.
        if (!gameObject.activeSelf)
            return;

        cHud.EnableTweenPosition();
        iTween.MoveBy(gameObject, iTween.Hash("x", 0.4f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateLeft"));
    }

    private void AnimateLeft()
    {
        if (!gameObject.activeSelf)
            return;

        iTween.MoveBy(gameObject, iTween.Hash("x", - 0.5f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateRightSecondTime"));
    }

    private void AnimateRightSecondTime()
    {
        if (!gameObject.activeSelf)
            return;

        iTween.MoveBy(gameObject, iTween.Hash("x", 0.6f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateLeftSecondTime"));
    }

    private void AnimateLeftSecondTime()
    {
        if (!gameObject.activeSelf)
            return;

        iTween.MoveBy(gameObject, iTween.Hash("x", - 0.55f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateRightThirdTime"));
    }

    private void AnimateRightThirdTime()
    {
        if (!gameObject.activeSelf)
            return;

        iTween.MoveBy(gameObject, iTween.Hash("x", 0.35f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "AnimateUp"));
    }

    private void AnimateUp()
    {
        if (!gameObject.activeSelf)
            return;

        cHud.DisableTweenPosition();
        iTween.MoveBy(gameObject, iTween.Hash("y", 0.5f, "time", 4, "easetype", "EaseInOutSine", "oncomplete", "ResetPosition"));
    }

    /// <summary>
    /// The side moves add up to +0.3 in x and the moves up and down to +0.1 in y, so the box
    /// finishes away from its start. This snap puts it back and ends the chain.
    /// </summary>
    private void ResetPosition()
    {
        gameObject.transform.localPosition = new Vector2(-370, 510);
    }
    #endregion
}

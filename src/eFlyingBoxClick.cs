/*
 * On click, works out the flying box reward and hides the box for 300 seconds. It removes the
 * box's iTween component a second later, stops current audio and plays the reward sound.
 */
using UnityEngine;

public class eFlyingBoxClick : MonoBehaviour
{
    private cFlyingBox _flyingBox;

    void Awake()
    {
        _flyingBox = new cFlyingBox();
    }

    #region Private Method

    void OnClick()
    {
        _flyingBox.CalculateReward();
        cHud.HideFlyingBox();
        cHud.flyingBoxInvisibleTime = 300f;
        Destroy(gameObject.GetComponent<iTween>(), 1f);
        cAudio.StopSound();
        cAudio.PlaySound(cAudio.Sound.fairyReward);
    }
    #endregion
}

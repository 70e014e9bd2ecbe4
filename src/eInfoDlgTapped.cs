/*
 * Fades out the info dialog's background and text over half a second when tapped, then hides the
 * whole dialog group. Taps during the fade are ignored until the finish callback clears the gate.
 */
using UnityEngine;

public class eInfoDlgTapped : MonoBehaviour
{
    public GameObject DialogGroup;
    public GameObject dlgBg, dlgText;
    bool isAnimationFinished = true;// this use for preventing tween animation end call before its end

    void Start()
    {
 
    }

    void OnClick()
    {
        if (isAnimationFinished)
        {
            isAnimationFinished = false;
            TweenAlpha tweenDlgBg = dlgBg.GetComponent<TweenAlpha>();
            TweenAlpha tweenDlgText = dlgText.GetComponent<TweenAlpha>();

            tweenDlgBg.from = 1f; tweenDlgText.from = 1f;
            tweenDlgBg.to = 0f; tweenDlgText.to = 0f;

            tweenDlgBg.duration = .5f; tweenDlgText.duration = .5f;
            // Only the background tween reports back. Both tweens share the 0.5-second duration,
            // so the text has faded by the time the group is hidden.
            tweenDlgBg.eventReceiver = gameObject;
            tweenDlgBg.callWhenFinished = "TweenFinishCallBack";
            // Reset before Play makes each fade start again from full opacity.
            tweenDlgBg.Reset(); tweenDlgBg.Play(true);
            tweenDlgText.Reset(); tweenDlgText.Play(true);            
        }
    }
    
    public void TweenFinishCallBack()
    {
        isAnimationFinished = true;
        NGUITools.SetActive(DialogGroup, false);
    }
    
    void Update()
    {

    }
}

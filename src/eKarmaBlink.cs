/*
 * Plays one blink. StartAlpha fades alpha from 0 to 1 and tells the tween to call ReverseAlpha,
 * which fades back to 0 and clears the callback so the blink does not repeat. The TweenAlpha is
 * fetched on first use, so either method can run first.
 */
using UnityEngine;

public class eKarmaBlink : MonoBehaviour 
{
    private TweenAlpha tween;

	public void StartAlpha()
	{
	    if (tween == null)
        {
            tween = GetComponent<TweenAlpha>();
        }
	    tween.from = 0;
	    tween.to = 1;
	    tween.callWhenFinished = "ReverseAlpha";
	    tween.Reset();
	    tween.Play(true);
	}
	
	public void ReverseAlpha()
	{
	    if (tween == null)
        {
            tween = GetComponent<TweenAlpha>();
        }
        tween.from = 1;
        tween.to = 0;
        tween.callWhenFinished = string.Empty;
        tween.Reset();
        tween.Play(true);
	}
}

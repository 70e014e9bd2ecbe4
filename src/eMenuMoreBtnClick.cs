/*
 * Slides a panel over 0.3 seconds on click. The more type moves it from the origin to x = -600,
 * and the back type moves it from -600 back to the origin.
 */
using UnityEngine;

public class eMenuMoreBtnClick : MonoBehaviour 
{
	public TweenPosition tween;
	public type tweenType;
	
	void OnClick () 
	{
		if (tweenType == type.more) 
		{
			tween.from = Vector3.zero;
			tween.to = new Vector3 (-600, 0, 0);
			
			// Reset comes after the new ends are set, so the tween replays from the new start.
			tween.Reset();
			tween.duration = 0.3f;
			tween.Play(true);
			
		}
		if (tweenType == type.back) {
			tween.to = Vector3.zero; 
			tween.from = new Vector3 (-600, 0, 0);
			
			tween.Reset();
			tween.duration = 0.3f;
			tween.Play (true);
		}
	}
	
	
	public enum type 
	{
		more ,
		back
	}
}

/*
 * Spins a prize around its y axis at speed degrees per second and floats it away when the prize
 * bar fills. AnimatePrizeBar is a coroutine: it starts the float, waits half a second, then resets
 * the prize bar.
 */
using UnityEngine;
using System.Collections;

public class ePrizeAnimate : MonoBehaviour
{
	public float speed = 20.0f;
	
	void Update ()
	{
		transform.Rotate(0, speed * Time.deltaTime , 0);
	}

	public IEnumerator AnimatePrizeBar ()
	{		
		FloatAway();
        yield return new WaitForSeconds(0.5f);
	
	
        cHud.ResetPrizeBar();
	}

	public void FloatAway ()
	{
		cAudio.PlaySound (cAudio.Sound.prizeBarFull);
		TweenPosition tween = gameObject.GetComponent<TweenPosition>();
		
		tween.from= new Vector3(0,-17.76f,0);
		tween.to = new Vector3(0,300,0);
		
		tween.Reset();
		tween.Play(true);
	}	

	public void AnimationFinished()
	{
		// Puts the prize back at the tween's start height, ready for the next float.
		gameObject.transform.localPosition = new Vector3(0, -17.76f, 0);
	}
}

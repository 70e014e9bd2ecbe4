/*
 * Closes the instant karma dialog with a 0.2-second tween that shrinks its Y scale from 1 to 0.
 * The tween then calls Close, which points it back to opening (Y from 0 to 1) and closes the
 * dialog through cHudDialogs.
 */
using UnityEngine;

public class eInstandKarmaCloseClick : MonoBehaviour 
{
	public GameObject dialogGrpoup;
	private TweenScale tweenComp;
	
    private void OnClick()
    {
		tweenComp = dialogGrpoup.GetComponent<TweenScale>();
		tweenComp.from = Vector3.one;
		tweenComp.to = new Vector3(1f,0f,1);
		// The receiver and method name make the tween call Close on this object when it finishes.
		tweenComp.eventReceiver = gameObject;
		tweenComp.callWhenFinished = "Close";
		tweenComp.duration = .2f;
		tweenComp.Reset();
		tweenComp.Play(true);
		
		cAudio.PlaySound(cAudio.Sound.InstantKarmaClose);
    }
	
	private void Close()
	{
		// Swapping from and to back makes the next opening grow the dialog. Clearing the receiver
		// stops later tween ends from calling Close.
		tweenComp.to = Vector3.one;
		tweenComp.from = new Vector3(1f,0f,1);
		tweenComp.eventReceiver = null; 
		
	    cHudDialogs.CloseInstantKarmaDialog();
	}
}

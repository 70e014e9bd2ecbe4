using UnityEngine;

/// <summary>
/// Closes the special offer dialog with a 0.2 second tween that flattens it on y, then hides it in
/// the Close callback. The button's collider stays off while the tween runs, so extra clicks cannot
/// restart it, and Close turns it back on.
/// </summary>
public class eSpecialOfferCloseClick : MonoBehaviour {
	
	public GameObject dialogGrpoup;
	private TweenScale tweenComp;

	void OnClick ()
	{
		gameObject.GetComponent<Collider> ().enabled = false;
		
		tweenComp = dialogGrpoup.GetComponent<TweenScale> ();
		tweenComp.from = Vector3.one;
		tweenComp.to = new Vector3 (1, 0, 1);
		tweenComp.eventReceiver = gameObject;
		tweenComp.callWhenFinished = "Close";

		tweenComp.duration = 0.2f;
		tweenComp.Reset ();
		tweenComp.Play (true);
		cAudio.PlaySound (cAudio.Sound.InstantKarmaClose);
	}

	void Close ()
	{
		gameObject.GetComponent<Collider> ().enabled = true;
		
		// Swaps the tween ends to grow from flat to full size and drops the callback, leaving the
		// tween ready to open the dialog.
		tweenComp.to = Vector3.one;
		tweenComp.from = new Vector3 (1, 0, 1);
		tweenComp.eventReceiver = null;

		cHudDialogs.HideSpecialOfferDialog ();
	}
}

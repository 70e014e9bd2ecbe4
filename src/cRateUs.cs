using UnityEngine;
using System.Collections;
using Prime31;

public class cRateUs : Singleton<cRateUs> {

	public  const string AppReviewd = "reviewed";
	public  const string NeverReview = "never";
	public  const string ReviewLater = "later";
	private const int NextRateUsSessionGap = 5;
	private const int SessionNoForRateUs = 5;
	public int levelForRateUs = 10;


	// shows the rate-us dialog once the level or the session count is high enough, unless the user has already reviewed or declined

	public void CheckStatus ()
	{

		if ( cMasterPrefs.Instance.Level >= levelForRateUs || cMasterPrefs.Instance.SessionNumber >= SessionNoForRateUs )
		{
			if ( !cMasterPrefs.Instance.AppReviewed.Equals(AppReviewd) && !cMasterPrefs.Instance.AppReviewed.Equals(NeverReview))
			{
				if ( cMasterPrefs.Instance.AppReviewed.Equals (ReviewLater))
				{
					// After "later", the dialog comes back only once five sessions have passed
					// since the recorded rate-us session.
					if(cMasterPrefs.Instance.RateUsSessionNumber+NextRateUsSessionGap <= cMasterPrefs.Instance.SessionNumber)
					{
						StartCoroutine(ShowRateUs());
					}
				}
				else
				{
					StartCoroutine(ShowRateUs());
				}
			}
		}
	}
	
	private  IEnumerator ShowRateUs ()
	{
		// Delayed three seconds before showing, so the dialog does not appear instantly when
		// checked.
		yield return new WaitForSeconds(3f);
		cHudDialogs.ShowRateUsDialog();
	}
}

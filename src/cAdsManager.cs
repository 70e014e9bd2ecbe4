/*
 * Entry point for rewarded video ads. Start keeps the object across scenes, finds the child
 * cMicrosoftAds, creates an AdMobController and requests a video if none is ready. ShowAds
 * remembers the placement and reward type, checks reachability, then either shows the video or
 * requests a new one and tells cFreeShop. GiveRewardOnVideoSuccess raises OnVideoAdFinished with
 * the remembered pair, so a call to ShowAds must come first.
 */
using System;
using UnityEngine;

public class cAdsManager : MonoBehaviour
{
	private AdMobController _adMobController;
	private AdPlacement _placement;
	private RewardType _rewardType;
	public static Action<AdPlacement, RewardType> OnVideoAdFinished;
	public cMicrosoftAds microsoftAds;

	private static cAdsManager instance;

	private cAdsManager(){}

	private void InitilizeSdks()
	{
		_adMobController = new AdMobController();
	}

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		SetReference();
		InitilizeSdks();
		PreLoadAds();
	}

    /// <summary>
    /// Finds the scene's cAdsManager on first access and caches it; FindObjectOfType returns null
    /// when none exists.
    /// </summary>
    public static cAdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(cAdsManager)) as cAdsManager;
            }
            return instance;
        }
    }

	/// <summary>
	/// Invoking the event with no subscribers throws NullReferenceException, since the delegate is
	/// called directly.
	/// </summary>
	public void GiveRewardOnVideoSuccess()
	{
		OnVideoAdFinished (_placement, _rewardType);
	}

	//--------------------Show Ads Callbacks -----------------------

	private void NoVideoAvailableToShow()
	{
		cFreeShop.NoVideoAvailable();
	}

	private void NoInternetAccess()
	{
		cFreeShop.NoInternetAccess();
	}

	
	//---------------------------------------------------------------

	public void PreLoadAds()
	{
		// Needs _adMobController, so InitilizeSdks must run first. The request is also made while
		// offline, because isVideoAdsAvailable returns false then.
		if (!isVideoAdsAvailable()) {
			Debug.Log("--ERROR--PreLoadAds()");
			_adMobController.RequestRewardBasedVideo ();
		}
	}

    private bool CheckInternetAvailablity()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            NoInternetAccess();
            return false;
        }

        return true;
    }

	private void SetReference()
	{
		microsoftAds = gameObject.GetComponentInChildren<cMicrosoftAds>();
	}

	//--------------------Show Ad Method----------------------------

	public void ShowAds(AdPlacement placement, RewardType rewardType)
	{
		Debug.Log("--ERROR--Show ads clicked");
		// Stored before the network check, so even an attempt that fails replaces the previous
		// pair.
		_placement = placement;
		_rewardType = rewardType;

        if (!CheckInternetAvailablity()) {
			Debug.Log("--ERROR--Internet not available");
            return;
		}

		if (_adMobController.isVideoAdAvailable()) {
			Debug.Log("--ERROR--Ads available");
			_adMobController.ShowVideoAds();
		} else {
			Debug.Log("--ERROR--Ads not available requesting again");
			// Precaching video ads again since it wasn't available
			_adMobController.RequestRewardBasedVideo();
			Debug.Log ("Showing ad not available");
			NoVideoAvailableToShow();
		}
	}

    public bool isVideoAdsAvailable()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }

        return _adMobController.isVideoAdAvailable();
	}
}

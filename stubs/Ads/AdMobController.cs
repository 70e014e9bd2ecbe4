// Stand-in for the AdMob rewarded-video wrapper (AdMobController). Ads are a service that is not
// rebuilt here: a video is ready once one was requested, and a shown video is reported as watched to
// the end the way the native plug-in reports it, by a message to the object that carries cAdsManager.
using System.Linq;
using UnityEngine;

public class AdMobController
{
	bool videoReady;

	public void RequestRewardBasedVideo() { videoReady = true; }

	public bool isVideoAdAvailable() { return videoReady; }

	public void ShowVideoAds()
	{
		if (!videoReady) return;
		videoReady = false;
		Engine.Print("ad: rewarded video watched to the end");
		MonoBehaviour manager = Engine.LiveObjects.SelectMany(o => o.GetComponentsInChildren<MonoBehaviour>(true))
			.FirstOrDefault(b => b.GetType().Name == "cAdsManager");
		if (manager != null) Engine.Send(manager, "GiveRewardOnVideoSuccess");
	}
}

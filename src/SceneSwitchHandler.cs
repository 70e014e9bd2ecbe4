/*
 * After each scene load, asks cAdsManager to preload a video ad when the active scene is one of
 * six listed Scenes; other scenes, such as SceneLoading or SceneOptions, trigger nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSwitchHandler: MonoBehaviour {

	void OnLevelWasLoaded(int level)
	{
		string sceneName = SceneManager.GetActiveScene().name;
		// Matching uses the enum member name, so each member must equal the scene name exactly.
		if(Scenes.SceneMain.ToString()== sceneName)
		{
			// Precaching video ads
			cAdsManager.Instance.PreLoadAds();
		}
		else if(Scenes.SceneShop.ToString()== sceneName)
		{
			cAdsManager.Instance.PreLoadAds();
		}
		else if(Scenes.SceneJungle.ToString()== sceneName)
		{
			cAdsManager.Instance.PreLoadAds();
		}
		else if(Scenes.SceneSlot.ToString()== sceneName)
		{
			cAdsManager.Instance.PreLoadAds();
		}
		else if(Scenes.SceneWheel.ToString()== sceneName)
		{
			cAdsManager.Instance.PreLoadAds();
		}
		else if(Scenes.SceneCoinLab.ToString()== sceneName)
		{
			cAdsManager.Instance.PreLoadAds();
		}

	}
}

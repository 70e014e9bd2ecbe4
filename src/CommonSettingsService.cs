/*
 * Downloads a common settings file at Start and may repoint the server URLs held in gConstants. A
 * successful download sets fallbackUrl from the url_fallback key. When that differs from BASE_URL,
 * every derived URL is rewritten and the value is saved to cMasterPrefs. On an error or a timeout,
 * a URL saved by an earlier run is applied instead. With no network at Start neither path runs,
 * and the URLs keep their current values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CommonSettingsService : MonoBehaviour 
{
	/// <summary>
	/// This limit counts frames, not milliseconds: timeElapsed rises by one per frame while
	/// waiting, so at 60 frames per second the limit is about 333 seconds.
	/// </summary>
	const float TIME_OUT = 20000;
	float timeElapsed;
	const string FallBackUrlKey = "url_fallback";
	string fallbackUrl;

	void Start () 
	{
		DownloadSettings();
	}

	private void DownloadSettings()
	{
		if (!MS.Utility.Utils.IsNetWorkAvailable())
			return;
		
		string dataUrl = "https://settings.example/settings_common.txt";
		var request = new WWW(dataUrl);
		timeElapsed = 0;
		StartCoroutine(ExecuteRequest(request));
	}

	private IEnumerator ExecuteRequest(WWW request)
	{
		bool isTimedOut = false;
		while (!request.isDone)
		{
			if (timeElapsed < TIME_OUT) 
			{
				timeElapsed++;
				yield return null;
			}
			else 
			{
				Debug.LogError("ERROR!! Sale settings call timed out");
				isTimedOut = true;
				break;
			}
		}
		if (!isTimedOut && request.error == null)
		{
			SettingsDownloadSuccess(request);
			UpdateGameUrls ();
		}
		else 
		{
			Debug.LogError(request.error);
			LoadFromPrefsIfSaved();
		}
	}
	
	private void LoadFromPrefsIfSaved()
	{
		string url = cMasterPrefs.Instance.FallBackUrl;
		// Applies the same URL set as UpdateGameUrls; for example, a saved base B gives
		// SERVER_URL_USER B + "/us/" and SERVER_URL_IAP B + "/iap/ins_iap".
		if (url != string.Empty)
		{
			fallbackUrl = url;
			gConstants.BASE_URL = fallbackUrl;
			gConstants.SERVER_URL_USER = fallbackUrl+"/us/";
			gConstants.SERVER_URL_IAP = fallbackUrl+"/iap/ins_iap";
			gConstants. SERVER_URL_IAP_SUBMISSION = fallbackUrl+"/iap/credit_transaction";
			gConstants.SEND_DEVICE_TOKEN_URL = fallbackUrl + "/notificationsetting/save_device_token";
		}
	}


	private void SettingsDownloadSuccess(WWW request)
	{
		Dictionary<string, object> responseDict = cUtils.GetResponseDict(request.text);
		if (responseDict != null && responseDict.ContainsKey(FallBackUrlKey))
		{
			fallbackUrl = responseDict[FallBackUrlKey].ToString();
		}
	}
	
	private void UpdateGameUrls()
	{
		// Skips both the rewrite and the save when the key was missing, which leaves fallbackUrl
		// null, or when the URL already equals BASE_URL.
		if (fallbackUrl != null && !fallbackUrl.Equals(gConstants.BASE_URL))
		{
			gConstants.BASE_URL = fallbackUrl;
			gConstants.SERVER_URL_USER = fallbackUrl + "/us/";
			gConstants.SERVER_URL_IAP = fallbackUrl + "/iap/ins_iap";
			gConstants.SERVER_URL_IAP_SUBMISSION = fallbackUrl + "/iap/credit_transaction";
			gConstants.SEND_DEVICE_TOKEN_URL = fallbackUrl + "/notificationsetting/save_device_token";
			cMasterPrefs.Instance.FallBackUrl = fallbackUrl;
		}
	}
}

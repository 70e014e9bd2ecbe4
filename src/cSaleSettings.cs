/*
 * Fetches a platform-specific settings file at Start and keeps the weekend sale flag in the static
 * isWeekendSale. The value saved in cMasterPrefs is applied first, so readers get the last known
 * flag even offline or after a failed download. On success, general_settings.is_weekend_sale is
 * converted to int and written both to the static and to cMasterPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cSaleSettings : MonoBehaviour
{

#region private members 

	const string GENERAL_SETTINGS_KEY = "general_settings";
	const string Key_Is_Weekend_Sale = "is_weekend_sale";
	
#endregion


#region public members 

	public static int isWeekendSale=0;
	/// <summary>
	/// As in CommonSettingsService, this limit counts frames rather than milliseconds.
	/// </summary>
	const float TIME_OUT = 20000;
	float timeElapsed;
#endregion

#region Unity lifecycle 

	void Start()
	{
		isWeekendSale = cMasterPrefs.Instance.SaleServerCheck;
		DownloadSettings();
	}

#endregion


#region private Methods

	private void DownloadSettings()
	{
		if (!MS.Utility.Utils.IsNetWorkAvailable())
			return;

		string dataUrl = "https://settings.example/CP_Egypt/settings_" + gSimulation.platform + ".txt";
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
		}
		else 
		{
			Debug.LogError(request.error);
			LoadFromPrefsIfSaved();
		}
	}

	private void LoadFromPrefsIfSaved()
	{	
		// Re-reads the same value Start already applied, so a failed download leaves the flag
		// unchanged.
		isWeekendSale = cMasterPrefs.Instance.SaleServerCheck;
		Debug.Log("Loaded From Prefs");
	}

	private void SettingsDownloadSuccess(WWW request)
	{
		Debug.Log("SettingsDownloadSuccess");
		Dictionary<string, object> responseDict = cUtils.GetResponseDict(request.text);
		if (responseDict != null && responseDict.ContainsKey(GENERAL_SETTINGS_KEY))
		{
			var keyDic = responseDict[GENERAL_SETTINGS_KEY] as Dictionary<string, object>;
			ParsekeyDictionary(keyDic);
		}
	}

	void ParsekeyDictionary(Dictionary<string, object> keyDic)
	{		
		if (keyDic.ContainsKey(Key_Is_Weekend_Sale))
		{
			// Convert.ToInt32 accepts a number or a numeric string, so "1" becomes 1; a missing
			// key leaves both the static and the saved value untouched.
			isWeekendSale = System.Convert.ToInt32(keyDic[Key_Is_Weekend_Sale]);
			cMasterPrefs.Instance.SaleServerCheck = isWeekendSale;
		}
	}

}
#endregion

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The client of the game's server: backs up and restores the player's state under the Facebook
/// id, and sends purchases, the push token and bad save data. Each request is a form posted with
/// WWW; the server answers with a JSON status, error and data, and the state replies go back to
/// cFBStateManager.
/// </summary>
public class cServerController : Singleton<cServerController>
{
	public void GetServerXp(string fbId)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_FB_ID, fbId);
		StartCoroutine(Post(gConstants.SERVER_URL_USER + gConstants.GET_XP_URL, form, GetServerXpAnswered));
	}

	/// <summary>
	/// An id the server does not know is a new user, whose state is uploaded; an unreachable or
	/// failing server logs the player out of Facebook so a later connect tries again.
	/// </summary>
	void GetServerXpAnswered(Dictionary<string, object> response, string text)
	{
		if (IsSuccess(response))
		{
			Dictionary<string, object> data = response[gConstants.KEY_DATA] as Dictionary<string, object>;
			cFBStateManager.getServerXpCallback(Convert.ToInt32(data[gConstants.KEY_U_XP]), Convert.ToInt32(data[gConstants.KEY_U_LEVEL]));
		}
		else if (response != null && gConstants.USER_NOT_FOUND.Equals(response[gConstants.KEY_ERROR]))
		{
			cFBStateManager.CreateUserOnServer();
		}
		else
		{
			cFBStateManager.LogoutUserOnError();
			cHudDialogs.ShowFBErrorDialog(gConstants.STR_ERROR_SERVER_RESPONSE, "Error!");
			if (response != null)
				SendBadData(gConstants.ErrorCodes.InvalidServerResponseGetXp, text);
		}
	}

	public void GetServerState(string fbId)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_FB_ID, fbId);
		StartCoroutine(Post(gConstants.SERVER_URL_USER + gConstants.GET_USER_STATE_URL, form, (response, text) =>
		{
			if (IsSuccess(response))
				cFBStateManager.GetServerStateCallbackSuccessJson((response[gConstants.KEY_DATA] as Dictionary<string, object>)[gConstants.KEY_USER_DATA].ToString());
			else
				GetServerStateFailued(gConstants.ErrorCodes.ErrorInServerResponseGetState, text + fbId);
		}));
	}

	/// <summary>
	/// A restore that failed: the loading view closes, the player is told, and the reason is reported.
	/// </summary>
	public static void GetServerStateFailued(gConstants.ErrorCodes code, string message)
	{
		cLoadingView.Hide();
		cHudDialogs.ShowFBErrorDialog(gConstants.STR_ERROR_SERVER_GET_RESPONSE, "Error!");
		Instance.SendBadData(code, message);
	}

	/// <summary>
	/// Uploads the whole state; task is gConstants.USER_CREATION or USER_UPDATION. Once saved, the
	/// server counts as level with the local XP.
	/// </summary>
	public void SetCurrentStateOnServer(string fbId, string name, string email, int task, string fbUserName)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_FB_ID, fbId);
		form.AddField(gConstants.KEY_USER_NAME, name);
		form.AddField(gConstants.KEY_EMAIL, email);
		form.AddField(gConstants.KEY_FB_USER_NAME, fbUserName);
		form.AddField(gConstants.KEY_TYPE, task);
		form.AddField(gConstants.KEY_XP, cMasterPrefs.Instance.XP);
		form.AddField(gConstants.KEY_LEVEL, cMasterPrefs.Instance.Level);
		form.AddField(gConstants.KEY_DATA_TYPE, gConstants.KEY_DATA_TYPE_JSON);
		form.AddField(gConstants.KEY_USER_DATA, cMasterPrefs.Instance.GetStateJsonForServer());
		form.AddField(gConstants.KEY_APP_VERSION, gSimulation.releaseVersion);
		StartCoroutine(Post(gConstants.SERVER_URL_USER + gConstants.SET_USER_STATE_URL, form, (response, text) =>
		{
			if (IsSuccess(response))
				cFBStateManager.UpdateServerXpVariable();
			else if (response != null)
				SendBadData(task == gConstants.USER_CREATION ? gConstants.ErrorCodes.ErrorSetStateCreate : gConstants.ErrorCodes.ErrorSetStateUpdate, text);
		}));
	}

	public void SetIAPData(string productId)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_PID, productId);
		form.AddField(gConstants.KEY_FB_ID, cMasterPrefs.Instance.UserFbId);
		form.AddField(gConstants.KEY_PLATFORM, gSimulation.platform.ToString());
		form.AddField(gConstants.KEY_ENVIRONMENT_ID, gConstants.BUILD_ENVIRONMENT_ID);
		form.AddField(gConstants.KEY_IAP_SDK_VERSION, gConstants.IAP_SDK_VERSION);
		form.AddField(gConstants.KEY_APP_VERSION, gSimulation.releaseVersion);
		StartCoroutine(Post(gConstants.SERVER_URL_IAP, form, null));
	}

	/// <summary>
	/// Once the server has the token it is kept as the old token, so it is not sent again.
	/// </summary>
	public void SetDeviceTokenToServer(string token, string version, string fbId, string platform, string oldToken)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_DEVICETOKEN, token);
		form.AddField(gConstants.KEY_GAMEVERSION, version);
		form.AddField(gConstants.KEY_FB_ID, fbId);
		form.AddField(gConstants.KEY_PLATFORM, platform);
		form.AddField(gConstants.KEY_OLDDEVICETOKEN, oldToken);
		StartCoroutine(Post(gConstants.SEND_DEVICE_TOKEN_URL, form, (response, text) =>
		{
			if (IsSuccess(response))
				cMasterPrefs.Instance.OldUserDeviceToken = token;
		}));
	}

	public void SendBadData(gConstants.ErrorCodes code, string data)
	{
		WWWForm form = new WWWForm();
		form.AddField(gConstants.KEY_ERROR_CODE, (int)code);
		form.AddField(gConstants.KEY_DATA, data);
		form.AddField(gConstants.KEY_FB_ID, cMasterPrefs.Instance.UserFbId);
		form.AddField(gConstants.KEY_OS, SystemInfo.operatingSystem);
		form.AddField(gConstants.KEY_DEVICE, SystemInfo.deviceUniqueIdentifier);
		form.AddField(gConstants.KEY_VERSION, gSimulation.releaseVersion);
		StartCoroutine(Post(gConstants.SEND_BAD_PREFS_URL, form, null));
	}

	/// <summary>
	/// Posts the form and hands the reply as a dictionary to answered, with the reply's text or the
	/// network error; the dictionary is null when the server could not be reached.
	/// </summary>
	IEnumerator Post(string url, WWWForm form, Action<Dictionary<string, object>, string> answered)
	{
		WWW request = new WWW(url, form);
		yield return request;
		if (request.error != null)
			Debug.LogError(url + ": " + request.error);
		if (answered != null)
			answered(request.error == null ? cUtils.GetResponseDict(request.text) : null, request.error ?? request.text);
	}

	static bool IsSuccess(Dictionary<string, object> response)
	{
		return response != null && gConstants.STATUS_SUCCESS.Equals(response[gConstants.KEY_STATUS]);
	}
}

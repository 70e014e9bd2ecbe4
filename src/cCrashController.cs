using System;
using UnityEngine;

/// <summary>
/// An exception logged anywhere stops the ticks and opens the crash dialog; submit mails the call
/// stack to support, cancel goes on.
/// </summary>
public static class cCrashController
{
	private static string callStack = "";

	public static void HandleLog(string condition, string stackTrace, LogType type)
	{
		if (type != LogType.Exception || AppstateHelper.gameCrshed)
			return;

		callStack = condition + "\n" + stackTrace;
		AppstateHelper refs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
		refs.crashLabel.text = condition;
		NGUITools.SetActive(refs.crashDialogue, true);
		AppstateHelper.gameCrshed = true;
	}

	public static void HandleSubmitClick()
	{
		Application.OpenURL(FillMailTokens(gSimulation.crashMailTo).Replace("_CALLSTACK_", Uri.EscapeDataString(callStack)));
		HandleCancelClick();
	}

	public static void HandleCancelClick()
	{
		NGUITools.SetActive(GameObject.Find("permanentUI").GetComponent<AppstateHelper>().crashDialogue, false);
		AppstateHelper.gameCrshed = false;
	}

	/// <summary>
	/// Fills the _Version_, _OS_, _Platform_, _DID_ and _Level_ tokens of a support mail link.
	/// </summary>
	public static string FillMailTokens(string mailTo)
	{
		return mailTo.Replace("_Version_", Uri.EscapeDataString(gSimulation.releaseVersion))
			.Replace("_OS_", Uri.EscapeDataString(SystemInfo.operatingSystem))
			.Replace("_Platform_", Uri.EscapeDataString(gSimulation.platform.ToString()))
			.Replace("_DID_", Uri.EscapeDataString(SystemInfo.deviceUniqueIdentifier))
			.Replace("_Level_", cMasterPrefs.Instance.Level.ToString());
	}
}

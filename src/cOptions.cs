/*
 * Runs the options screen, where each switch writes one master pref and then redraws the buttons
 * from the prefs rather than from its own state. OnOpen must run first: it finds the reference
 * component under the opened kit, picks the header and footer art for the current table, hides
 * both dialogs and their blocker, draws the switches and dismisses the loading view. The stats and
 * what's new dialogs share one blocker, which covers the screen while either is shown.
 */
using UnityEngine;

/// <summary>
/// The options screen: sound, music, notifications and vibration switches, help, feedback, the
/// player's stats and what's new. Each switch is saved in the master prefs and shown by its button.
/// </summary>
public static class cOptions
{
	private static pUIOptionReferences refs;

	public static void Initialize()
	{
		// With refs cleared, RefreshButtons does nothing until OnOpen finds the new screen's
		// references, so switches set before then only change the prefs.
		refs = null;
	}

	public static void OnOpen(GameObject activeKit)
	{
		refs = activeKit.transform.Find("UIOptionReferences").GetComponent<pUIOptionReferences>();
		refs.lblVersion.text = gSimulation.releaseVersion;
		// The header and footer follow the current table: the ocean art on the ocean table and the
		// jungle art on the jungle table.
		NGUITools.SetActive(refs.oceanHeaderFooterParent, cTable.IsOceanTable());
		NGUITools.SetActive(refs.jungleHeaderFooterParent, cTable.IsJungleTable());
		NGUITools.SetActive(refs.dialogGroup, false);
		NGUITools.SetActive(refs.whatsNewDialogGroup, false);
		NGUITools.SetActive(refs.dialogBlocker, false);
		RefreshButtons();
		cLoadingView.Hide();
	}

	private static void RefreshButtons()
	{
		if (refs == null)
			return;

		// Each switch is a pair of buttons: the one matching the saved state shows and the other
		// hides, so tapping the visible one calls its opposite.
		NGUITools.SetActive(refs.btnSoundOn, cMasterPrefs.Instance.AfxSoundOn);
		NGUITools.SetActive(refs.btnSoundOff, !cMasterPrefs.Instance.AfxSoundOn);
		NGUITools.SetActive(refs.btnMusicOn, cMasterPrefs.Instance.MusicSoundOn);
		NGUITools.SetActive(refs.btnMusicOff, !cMasterPrefs.Instance.MusicSoundOn);
		NGUITools.SetActive(refs.btnNotificationsOn, cMasterPrefs.Instance.NotificationsOn);
		NGUITools.SetActive(refs.btnNotifcationsOff, !cMasterPrefs.Instance.NotificationsOn);
		// Vibration has no pair of buttons; one red strip over its button shows only while
		// vibration is off.
		NGUITools.SetActive(refs.vibrationRedStrip, !cMasterPrefs.Instance.VibrationOn);
	}

	public static void SoundOn()
	{
		cMasterPrefs.Instance.AfxSoundOn = true;
		RefreshButtons();
	}

	public static void SoundOff()
	{
		cMasterPrefs.Instance.AfxSoundOn = false;
		RefreshButtons();
	}

	public static void MusicOn()
	{
		cMasterPrefs.Instance.MusicSoundOn = true;
		cAudio.UpdateMusic();
		RefreshButtons();
	}

	public static void MusicOff()
	{
		cMasterPrefs.Instance.MusicSoundOn = false;
		// With music off this stops the table music and leaves the quest music off.
		cAudio.UpdateMusicOnQuestScene(true);
		RefreshButtons();
	}

	public static void NotificationsOn()
	{
		cMasterPrefs.Instance.NotificationsOn = true;
		RefreshButtons();
	}

	public static void NotificationsOff()
	{
		cMasterPrefs.Instance.NotificationsOn = false;
		RefreshButtons();
	}

	public static void ToggleVibration()
	{
		cMasterPrefs.Instance.VibrationOn = !cMasterPrefs.Instance.VibrationOn;
		// Vibrate runs after the toggle, so the phone buzzes only when vibration has just been
		// turned on.
		Vibrate();
		RefreshButtons();
	}

	public static void Vibrate()
	{
		if (cMasterPrefs.Instance.VibrationOn)
			Handheld.Vibrate();
	}

	public static void GotoHelp()
	{
		Application.OpenURL(gSimulation.helpURL);
	}

	public static void SendFeedback()
	{
		// The mail link has its tokens filled in by cCrashController before it opens.
		Application.OpenURL(cCrashController.FillMailTokens(gSimulation.supportMailTo));
	}

	public static void ShowStatsDialog(mWelcomeBackDialogInfo info)
	{
		refs.level.text = info.level.ToString();
		refs.currentCoins.text = info.currentCoins.ToString();
		refs.xpToNextLevel.text = info.xpToNextLevel.ToString();
		refs.regenLimit.text = info.regenLimit.ToString();
		// offlineRegenTime is in seconds; 125 shows as "2" minutes and "05" seconds, since the
		// "00" format pads the seconds.
		refs.OfflineRegenMin.text = (info.offlineRegenTime / 60).ToString();
		refs.OfflineRegenSec.text = (info.offlineRegenTime % 60).ToString("00");
		NGUITools.SetActive(refs.dialogGroup, true);
		NGUITools.SetActive(refs.dialogBlocker, true);
	}

	public static void ShowWhatsNewDialog()
	{
		refs.currentVersion.text = gSimulation.releaseVersion;
		NGUITools.SetActive(refs.whatsNewDialogGroup, true);
		NGUITools.SetActive(refs.dialogBlocker, true);
	}

	public static void CloseWhatsNewDialog()
	{
		NGUITools.SetActive(refs.whatsNewDialogGroup, false);
		NGUITools.SetActive(refs.dialogBlocker, false);
	}
}

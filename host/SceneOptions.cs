/*
 * Builds the options screen: Screen adds the eOptionSceneHelper object with its
 * pUIOptionReferences child, Nest groups the stats and what's-new dialogs' parts, and each switch,
 * background and button then gets its click behaviour.
 */
using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneOptions()
	{
		pUIOptionReferences options = Screen<eOptionSceneHelper, pUIOptionReferences>("UIOptionReferences");
		Nest(options, "dialogGroup", "level", "currentCoins", "xpToNextLevel", "regenLimit", "OfflineRegenMin", "OfflineRegenSec",
			"OfflineRegenLabel", "SecLabelGrp");
		Nest(options, "whatsNewDialogGroup", "whatsNewDialogDetail", "currentVersion");
		// Each switch shows the button of its state, which turns it the other way.
		options.btnSoundOn.AddComponent<eSoundOff>();
		options.btnSoundOff.AddComponent<eSoundOn>();
		options.btnMusicOn.AddComponent<eMusicOff>();
		options.btnMusicOff.AddComponent<eMusicOn>();
		options.btnNotificationsOn.AddComponent<eNotificationsOff>();
		options.btnNotifcationsOff.AddComponent<eNotificationsOn>();
		Button<eVibration>(options, "btnVibration");
		// These three backgrounds are components, not objects, so the behaviour goes on their
		// GameObject.
		options.helpBtnBg.gameObject.AddComponent<eHelpTapped>();
		options.feedbackBtnBg.gameObject.AddComponent<eFeedback>();
		options.whatsnewBtnBg.gameObject.AddComponent<eWhatsNewClick>();
		Button<eStatsTapped>(options, "btnStats");
		// Made under dialogGroup, the OK button shows and hides with the stats dialog.
		Button<eStatsDialogOk>(options, "btnOk", "dialogGroup");
		Button<eWhatsNewCloseClick>(options, "btnClose", "whatsNewDialogGroup");
		options.backBtn.AddComponent<eOptionsClose>();
	}
}

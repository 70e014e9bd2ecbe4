using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneOptions()
	{
		pUIOptionReferences options = Screen<eOptionSceneHelper, pUIOptionReferences>("UIOptionReferences");
		Nest(options, "dialogGroup", "level", "currentCoins", "xpToNextLevel", "regenLimit", "OfflineRegenMin", "OfflineRegenSec",
			"OfflineRegenLabel", "SecLabelGrp");
		Nest(options, "whatsNewDialogGroup", "whatsNewDialogDetail", "currentVersion");
	}
}

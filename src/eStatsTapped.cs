using UnityEngine;

public class eStatsTapped : MonoBehaviour {

	void OnClick () {
        Debug.Log("showing dialog....");

        // Shows the Welcome Back dialog with stats info.  Does not set anything anywhere.
        cOptions.ShowStatsDialog(new mWelcomeBackDialogInfo
        {
            level = cMasterPrefs.Instance.Level,
            currentCoins = cMasterPrefs.Instance.Coins,
            xpToNextLevel = cData.GetXPToNextLevel(),
            regenLimit = cData.GetRegenMax(),
            playRegenTime = cData.GetOnlineRegenRate(),
            offlineRegenTime = cData.GetOfflineRegenRate()
        });
	}
}

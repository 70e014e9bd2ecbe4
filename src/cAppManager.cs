using System.Xml.Serialization;
using System.Security.Cryptography;
using UnityEngine;

public static class cAppManager
{
	public const string kTutorialComplete = "kTutorialComplete";
	public static bool awakeCalled = true;
	public static bool dataLoaded = false;
	/// <summary>
	/// Called when the game first launches
	/// </summary>
	public static void GameLaunched(TextAsset economyData)
	{
		cSettingsLoader.LoadEconomy(economyData);
		// Migration happens only once. After the master file exists, the old prefs are never read
		// again.
		if (!cMasterPrefs.Instance.HaveOldPrefsConvertedToMaster())// if the master file doesn't exist
		{
			cPlayerPrefs.LoadOldPrefsFromDisk();//	load the old file
			cMasterPrefs.Instance.ConvertOldPrefsToToMaster();//	and convert it to the master file and write to disk
			cMasterPrefs.Instance.WriteToDisk();
		}
		dataLoaded = true;
		gSimulation.regenTimerLastUpdateStamp = Time.time;
		// These are the limiter values set at every launch.
		gSimulation.limiterCount = cBanker.kMaxLimiter;
		gSimulation.limiterMode = gConstants.kLimiterModeIdle;
		cLoadingView.Init();
		cAudio.Initialize();
		cShop.Initialize();
		cOptions.Initialize();
		cNotifications.ProcessNotifications();
		cLabNotification.Initialize();
		cPool.Initialize();
		cLeaderboards.Initialize();
		cFBStateManager.Initialize();
		// This must run after cAudio.Initialize, because it uses the audio references found there.
		cAudio.UpdateMusic(); // this is in order for bg music for corresponding table (jungle or oceans)
		LoadGameScene();
	}
	/// <summary>
	/// Called every time a game is paused
	/// </summary>
	public static void GamePaused()
	{
		// Table items are copied into the prefs data before writing, so the save reflects the live
		// table.
		cMasterPrefs.Instance.CopyTableItemsToPrefsData();
		cMasterPrefs.Instance.WriteToDisk();
	}
	public static void GameQuit()
	{
		// Quitting only copies the data; any write to disk happens elsewhere.
		cMasterPrefs.Instance.CopyTableItemsToPrefsData();
	}
	private static void LoadGameScene()
	{
		Application.LoadLevel(Scenes.SceneJungle.ToString());
	}
}

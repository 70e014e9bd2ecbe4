/*
 * Loads the economy data at startup, preferring an online asset bundle and falling back to the
 * copy in Resources. A version text file is fetched first, and its integer picks the bundle
 * version to load through Unity's cache. If the check fails, the last version stored in
 * PlayerPrefs is reused, or the Resources copy if none was ever stored. Whichever source succeeds
 * is passed to cSettingsLoader.LoadEconomy.
 */
using UnityEngine;
using System.Collections;
using System;

public class eEconomyUpdate : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key for the version of the last bundle that loaded.
    /// </summary>
    private const string kEconomyVersion = "kEconomyVersion";
    private TextAsset economyData;

	// Use this for initialization
	void Awake () 
    {
        StartCoroutine(LoadOnlineEconomy());
    }

    private IEnumerator LoadOnlineEconomy()
    {
        string versionUrl = GetVersionUrl();
        WWW versionCheckRequest = new WWW(versionUrl);
        yield return versionCheckRequest;

        // The version text must be a plain integer; other text, such as an error page, is taken as
        // a failed check.
        int onlineBundleVersion;
        if (versionCheckRequest.error == null && int.TryParse(versionCheckRequest.text, out onlineBundleVersion))
        {
            StartCoroutine(DownloadAndCacheEconomy(onlineBundleVersion));
        }
        else
        {
            //checking any previously downloaded version of this bundle
            int versionCached = PlayerPrefs.GetInt(kEconomyVersion, -1);

            if (versionCached != -1)
            {
                StartCoroutine(DownloadAndCacheEconomy(versionCached));
            }
            else
            {
                LoadOfflineEconomy();
            }
        }
    }

    private IEnumerator DownloadAndCacheEconomy(int version)
    {
        string url = GetBundleUrl();

        // LoadFromCacheOrDownload needs the cache system ready, so this waits one frame at a time.
        while (!Caching.ready)
            yield return null;

        using (var www = WWW.LoadFromCacheOrDownload(url, version))
        {
            yield return www;

            // On error the offline economy is loaded first, and the exception then ends this
            // coroutine, so the stored version key is left unchanged.
            if (www.error != null)
            {
                LoadOfflineEconomy();
                throw new Exception("WWW download had an error:" + www.error);
            }

            AssetBundle bundle = www.assetBundle;

            if (bundle != null)
            {
                economyData = bundle.mainAsset as TextAsset;
                cSettingsLoader.LoadEconomy(economyData);
                // The version is stored only after its data reached the loader, so a later failed
                // check falls back to a version that is known to load. Unload(false) frees the
                // bundle but keeps the TextAsset already taken from it.
                PlayerPrefs.SetInt(kEconomyVersion, version);
                bundle.Unload(false);
            }
            else
            {
                LoadOfflineEconomy();
            }
         }
    }

    private void LoadOfflineEconomy()
    {
        TextAsset economy = Resources.Load("Economy") as TextAsset;
        cSettingsLoader.LoadEconomy(economy);
    }

    /// <summary>
    /// The base URL is live or dev depending on the development-build flag; the file name is fixed.
    /// </summary>
    private string GetBundleUrl()
    {
        if (!gSimulation.isDevelopmentBuild)
        {
            return gSimulation.assetBundleURL_Live + "live_coinparty_android_4_1_5.unity3d";
        }
        else
        {
            return gSimulation.assetBundleURL_Dev + "dev_coinparty_android_4_1_5.unity3d";
        }
    }

    private string GetVersionUrl()
    {
        if (!gSimulation.isDevelopmentBuild)
        {
            return gSimulation.assetBundleURL_Live + "live_coinparty_android_4_1_5_version.txt";
        }
        else
        {
            return gSimulation.assetBundleURL_Dev + "dev_coinparty_android_4_1_5_version.txt";
        }
    }
}

/*
 * Each time the dialog is enabled, if a potion video was rewarded within kSecsInTwoDays, it sets
 * the background's y scale to 530 and hides the ad button; nothing here restores either one.
 */
using UnityEngine;

public class AdsOnInstantKarmaDlg : MonoBehaviour
{
	public GameObject background;
	public GameObject ad_Btn;

	void OnEnable()
	{
		UpdateDialog();
	}

	public void UpdateDialog()
	{
		double now = cUtils.ConvertFromTimeToUnix(System.DateTime.Now);
		// Potion video already watched within the last 48 hours
		if (now - cMasterPrefs.Instance.VideoForPotionTimeStamp < gConstants.kSecsInTwoDays)
		{
			background.gameObject.transform.localScale = new Vector2(background.gameObject.transform.localScale.x, 530f);
			NGUITools.SetActive(ad_Btn, false);
		}
	}
}

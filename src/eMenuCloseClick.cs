/*
 * Closes a menu dialog on click. It first clears the dialog busy flag. If the spinning powerup is
 * active and sound effects are on, it turns the spinning sound back on. Then it asks the main menu
 * to close the dialog.
 */
using UnityEngine;

public class eMenuCloseClick : MonoBehaviour
{
	public GameObject dialogGrpoup;
	private TweenScale tweenComp;
	public eMenuCloseClick ()
	{
		
	}

	void OnClick ()
	{
        cHudDialogs.dialogBusy = false;
        if (PigmeUmbrella.isActivated && cMasterPrefs.Instance.AfxSoundOn)
        {
            NGUITools.SetActive(GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().PigmySpinningSound.gameObject, true);
        }
        Close();
		
	}
	void Close ()
	{
        Debug.Log ("menu close called.......");
		cMainMenu.CloseMenuDialog ();
	}
}

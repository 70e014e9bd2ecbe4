/*
 * Opens the main menu dialog on click, blocked with a sound while a power-up runs. If
 * PigmeUmbrella is activated, it first turns off the pigmy spinning-sound object found through
 * AudioReferences.
 */
using UnityEngine;

public class eMenuClick  : MonoBehaviour
{
	void OnClick()
	{
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

        if (PigmeUmbrella.isActivated)
        {
            NGUITools.SetActive(GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().PigmySpinningSound.gameObject, false);
        }

        cMainMenu.ShowMenuDialog();
	}
}

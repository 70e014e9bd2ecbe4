/*
 * On click, plays a sound and stops if a powerup is active; otherwise it logs the menu choice and
 * opens options.
 */
using UnityEngine;

public class eOptionsClick : MonoBehaviour {

	public void OnClick () 
	{
		if (cHud.isPowerUpActive ())
		{
			cAudio.PlaySound (cAudio.Sound.tutorialProgress);
			return;
		}

		cAnalyticsInterface.MenuSelected("Options");
	    cUI.SetUI (cUI.UI.options);
	}
}

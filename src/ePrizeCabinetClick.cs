using UnityEngine;



/// <summary>
/// On click, plays a sound and stops if a powerup is active; otherwise it logs the menu choice and
/// opens the prize cabinet.
/// </summary>
public class ePrizeCabinetClick : MonoBehaviour {

	public void OnClick ()
	{
		if (cHud.isPowerUpActive ())
		{
			cAudio.PlaySound (cAudio.Sound.tutorialProgress);
			return;
		}

		cAnalyticsInterface.MenuSelected("Prizes");
	    cUI.SetUI (cUI.UI.prizeCabinet );
	}

}

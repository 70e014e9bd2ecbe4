using UnityEngine;

/// <summary>
/// On click, plays a sound and stops if a powerup is active; otherwise it logs the choice and opens
/// the grand wheel.
/// </summary>
public class eSpinSlotsClick : MonoBehaviour {

	
	void OnClick () {
		if (cHud.isPowerUpActive ())
		{
			cAudio.PlaySound (cAudio.Sound.tutorialProgress);
			return;
		}
		
		cAnalyticsInterface.MenuSelected("Spin");	
	    cUI.SetUI (cUI.UI.grandWheel);
	}
	
	
}

using UnityEngine;

/// <summary>
/// On click, plays a sound and stops if a powerup is active; otherwise it logs the choice and opens
/// the slot machine.
/// </summary>
public class eSlotMachineClick : MonoBehaviour {

	void OnClick () {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
		
		cAnalyticsInterface.MenuSelected("Slot");		
		cUI.SetUI(cUI.UI.slotMachine);
	}
}

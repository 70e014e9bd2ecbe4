using UnityEngine;

/// <summary>
/// On click, marks the zombie dialog as shown by tap, shows it, then cancels that dialog type.
/// </summary>
public class eZombieWarningClicked : MonoBehaviour {

	void OnClick () {

		gSimulation.isZombiedlgShownOnTap = true;
        cHudDialogs.ShowZombieDialog ();
        cHudDialogs.CancelDialogType (mHudDialogs.DialogId.zombie);
	}
}

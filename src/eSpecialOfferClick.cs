using UnityEngine;

/// <summary>
/// On click, shows the special offer dialog.
/// </summary>
public class eSpecialOfferClick : MonoBehaviour {

	void OnClick () {
	   cHudDialogs.ShowSpecialOfferDialog ();
	}
}

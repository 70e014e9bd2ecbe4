using UnityEngine;

/// <summary>
/// On click, closes the what's new dialog.
/// </summary>
public class eWhatsNewCloseClick : MonoBehaviour {

	void OnClick()
    {
        cOptions.CloseWhatsNewDialog();
	}
}

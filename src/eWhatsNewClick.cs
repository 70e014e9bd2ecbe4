using UnityEngine;

/// <summary>
/// On click, shows the what's new dialog.
/// </summary>
public class eWhatsNewClick : MonoBehaviour {

    void OnClick()
    {
        cOptions.ShowWhatsNewDialog();
    }
}

/*
 * Hides the internet dialog on click. Awake looks up the AppstateHelper on the object named
 * permanentUI.
 */
using UnityEngine;

public class eInternetAvailableDlg : MonoBehaviour
{
    private AppstateHelper permaRefs;

    private void Awake()
    {
        permaRefs = GameObject.Find("permanentUI").GetComponent<AppstateHelper>();
    }
   
    private void OnClick()
    {
        cHudDialogs.HideInternetDialog();
    }
}

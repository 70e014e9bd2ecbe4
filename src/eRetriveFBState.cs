/*
 * On click, shows an internet-required dialog when there is no network; otherwise it retrieves the
 * saved Facebook state.
 */
using UnityEngine;

public class eRetriveFBState : MonoBehaviour {

    public void OnClick()
    {
        if (!MS.Utility.Utils.IsNetWorkAvailable())
        {
         cHudDialogs.ShowInternetRequiredDlg();
        }
        else 
        {
            cFBStateManager.Retrieve();
        }
    }
}

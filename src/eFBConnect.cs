/*
 * Without network, shows the internet-required dialog; otherwise starts a Facebook login if the
 * user is not logged in.
 */
using UnityEngine;

public class eFBConnect : MonoBehaviour {

    public void OnClick() 
	{
        if (!MS.Utility.Utils.IsNetWorkAvailable())
        {
            cHudDialogs.ShowInternetRequiredDlg();
            return;
        }
	    if (!cFBStateManager.IsUserLoggedIn())
	    {
	        cFBStateManager.LoginUser();
	    }


	}
}

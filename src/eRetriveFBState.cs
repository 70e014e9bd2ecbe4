using UnityEngine;

public class eRetriveFBState : MonoBehaviour {

    public void OnClick()
    {
        // Restoring Facebook state needs a network connection.
        if (!cUtils.IsNetWorkAvailable())
        {
         cHudDialogs.ShowInternetRequiredDlg();
        }
        else 
        {
            cFBStateManager.Retrieve();
        }
    }
}

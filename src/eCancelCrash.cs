/*
 * Forwards a click on its object to the crash controller's cancel handler.
 */
using UnityEngine;

public class eCancelCrash : MonoBehaviour 
{
    private void OnClick()
    {
        cCrashController.HandleCancelClick();
    }
}

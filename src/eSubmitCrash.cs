/*
 * Forwards a click on its object to the crash controller's submit handler.
 */
using UnityEngine;

public class eSubmitCrash : MonoBehaviour 
{
    private void OnClick()
    {
        cCrashController.HandleSubmitClick();
    }
}

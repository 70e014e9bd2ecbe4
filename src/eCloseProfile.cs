/*
 * On click, logs a message and hides the user profile panel.
 */
using UnityEngine;

public class eCloseProfile : MonoBehaviour 
{
    void OnClick ()
    {
		Debug.Log ("HideProfile");
        cMainMenu.HideUserProfile ();
	}
}

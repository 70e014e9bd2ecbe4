/*
 * On click, logs a message and queries the login state, ignoring the returned value.
 */
using UnityEngine;

public class eFBFriendsClick : MonoBehaviour
{
 
    public void OnClick()
    {
        Debug.Log("fb friends...");
        cFBStateManager.IsUserLoggedIn();
    }
}

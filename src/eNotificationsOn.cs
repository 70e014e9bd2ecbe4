using UnityEngine;

/// <summary>
/// On click, turns notifications on through the options code.
/// </summary>
public class eNotificationsOn : MonoBehaviour {
	
	void OnClick () {
        cOptions.NotificationsOn();
	}
}

using UnityEngine;

/// <summary>
/// On click, turns notifications off through the options code.
/// </summary>
public class eNotificationsOff : MonoBehaviour {
	
	void OnClick () {
        cOptions.NotificationsOff();
	}
}

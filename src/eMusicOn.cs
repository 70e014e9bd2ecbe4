using UnityEngine;

/// <summary>
/// On click, turns music on through the options code.
/// </summary>
public class eMusicOn : MonoBehaviour {
	
    void OnClick () {
        cOptions.MusicOn();
	}
}

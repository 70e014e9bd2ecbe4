/*
 * On click, turns music off through the options code.
 */
using UnityEngine;

public class eMusicOff : MonoBehaviour {

	void OnClick () {
        cOptions.MusicOff();
	}
}

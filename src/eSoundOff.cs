using UnityEngine;

/// <summary>
/// On click, turns sound effects off through the options code.
/// </summary>
public class eSoundOff : MonoBehaviour {

	void OnClick () {
        cOptions.SoundOff();
	}
}

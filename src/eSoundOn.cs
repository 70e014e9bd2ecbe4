using UnityEngine;

/// <summary>
/// On click, turns sound effects on through the options code.
/// </summary>
public class eSoundOn : MonoBehaviour {

	void OnClick () {
        cOptions.SoundOn();
	}
}

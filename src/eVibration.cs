using UnityEngine;

/// <summary>
/// On click, toggles vibration through the options code.
/// </summary>
public class eVibration : MonoBehaviour {

	void OnClick () {
        cOptions.ToggleVibration();
	}
}

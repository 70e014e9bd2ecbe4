using UnityEngine;

// Adds 1 to Dollar (outside table currency)
// Has no folder in the prefab

public class ePlusDollars1 : MonoBehaviour {
	
	void OnClick () {
		// Adds one dollar for testing.
		cMasterPrefs.Instance.Dollars++;
        cPlayerEditor.Refresh();
	}
}

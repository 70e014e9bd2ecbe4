using UnityEngine;

// Adds 10 to Dollar (local currency) with no number (literal 10!!)

public class ePlusDollars10 : MonoBehaviour {

	void OnClick () {
        // Adds ten dollars for testing.
        cMasterPrefs.Instance.Dollars += 10;
        cPlayerEditor.Refresh();
	}
}

/*
 * Editor button: adds amount dollars, 100 by default, then refreshes the editor.
 */
using UnityEngine;

public class ePlusDollars100 : MonoBehaviour {

    public int amount = 100;
	void OnClick () {
        cMasterPrefs.Instance.Dollars += amount;
        cPlayerEditor.Refresh();
	}
}

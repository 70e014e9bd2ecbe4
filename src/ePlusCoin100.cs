/*
 * Editor button: adds increment coins, 100 by default, then refreshes the editor.
 */
using UnityEngine;

public class ePlusCoin100 : MonoBehaviour {
	
    public int increment = 100;
	void OnClick ()
    {
        cMasterPrefs.Instance.Coins += increment;

        cPlayerEditor.Refresh();

	}
}

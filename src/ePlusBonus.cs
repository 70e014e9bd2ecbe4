/*
 * Editor button: adds count gold bars, then refreshes the player editor.
 */
using UnityEngine;

public class ePlusBonus : MonoBehaviour {

	public int count = 0;
	void OnClick () {
        cMasterPrefs.Instance.GoldBars += count;
        cPlayerEditor.Refresh();
	}
}

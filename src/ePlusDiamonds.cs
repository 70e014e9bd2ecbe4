/*
 * Editor button: adds count diamonds, then refreshes the player editor display.
 */
using UnityEngine;

public class ePlusDiamonds : MonoBehaviour {
	
	public int count = 0;
	
	void OnClick () {
        cMasterPrefs.Instance.Diamonds += count;
        cPlayerEditor.Refresh();

	}
}

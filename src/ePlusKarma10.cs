/*
 * Editor button: adds 10 karma to the current table, then refreshes.
 */
using UnityEngine;

public class ePlusKarma10 : MonoBehaviour {
	
	void OnClick () {
        cTableCurrentKarmas.UpdateKarmaFillForCurrentTable(10f);

        cPlayerEditor.Refresh();
	}
}

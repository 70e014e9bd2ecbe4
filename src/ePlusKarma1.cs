/*
 * Editor button: adds 1 karma to the current table, then refreshes.
 */
using UnityEngine;

public class ePlusKarma1 : MonoBehaviour {

	void OnClick ()
    {
        cTableCurrentKarmas.UpdateKarmaFillForCurrentTable(1);
        cPlayerEditor.Refresh();
	}
}

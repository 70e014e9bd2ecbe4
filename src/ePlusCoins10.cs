/*
 * Editor button: adds 10 coins, then refreshes the player editor display.
 */
using UnityEngine;

public class ePlusCoins10 : MonoBehaviour {

    void OnClick()
    {
        cMasterPrefs.Instance.Coins += 10;
        cPlayerEditor.Refresh();
	}
}

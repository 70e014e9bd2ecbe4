/*
 * On click, hands control to the options code to open help.
 */
using UnityEngine;

public class eHelpTapped : MonoBehaviour {

	void OnClick () {
        cOptions.GotoHelp();
	}
}

/*
 * Editor button: raises the player level by one, then refreshes the editor.
 */
using UnityEngine;

public class ePlusLevel1 : MonoBehaviour {
	
	void OnClick ()
    {
        cPlayerEditor.IncPlayerLevel(1);
        cPlayerEditor.Refresh();
	}
}

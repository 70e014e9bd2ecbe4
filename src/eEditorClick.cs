/*
 * On click, adds one to the player's XP and switches to the player editor screen.
 */
using UnityEngine;

public class eEditorClick : MonoBehaviour
{
	private void OnClick()
	{
		cMasterPrefs.Instance.XP++;
		cUI.SetUI(cUI.UI.playerEditor);
	}
}

/*
 * Opens the need-coins dialog when clicked.
 */
using UnityEngine;

public class eGetMoreCoins : MonoBehaviour {
	
	private void OnClick()
	{
        cHudDialogs.ShowNeedCoinsDialog();
	} 
}

/*
 * Opens the dialog for changing the upcoming prize when clicked.
 */
using UnityEngine;

public class eChangePrize : MonoBehaviour
{
	private void OnClick()
	{
		cHudDialogs.ShowChangeUpcomingDialog();
	}
}

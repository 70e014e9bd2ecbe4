using UnityEngine;

/// <summary>
/// On click, shows the user profile panel through the main menu.
/// </summary>
public class eProfileClick : MonoBehaviour
{
	void OnClick ()
	{
		cMainMenu.ShowUserProfile();

	}
}

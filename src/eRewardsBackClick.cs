using UnityEngine;

/// <summary>
/// On click, messages the hud object to show the hud and hide rewards.
/// </summary>
public class eRewardsBackClick : MonoBehaviour {

	public GameObject hud;
	
	void OnClick()
	{
		hud.SendMessage("ShowHud", true);
		hud.SendMessage("ShowRewards", false);
	}
}

using UnityEngine;

/// <summary>
/// Holds a hud reference; its click handler does nothing.
/// </summary>
public class eRewardsClick : MonoBehaviour {

	public GameObject hud;


	void OnClick ()
	{
	}
    
}

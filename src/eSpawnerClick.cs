using UnityEngine;

/// <summary>
/// On click, switches the interface to the spawner screen.
/// </summary>
public class eSpawnerClick : MonoBehaviour {
	
	void OnClick () {
		cUI.SetUI(cUI.UI.spawner);
	}
}

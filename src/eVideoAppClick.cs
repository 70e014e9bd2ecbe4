/*
 * Development toggle. Outside a development build, Start disables its collider so clicks cannot
 * reach it. Each click flips gSimulation.isDevelopmentBuild and tells the HUD; the same flag also
 * picks dev or live bundle URLs in eEconomyUpdate.
 */
using UnityEngine;

public class eVideoAppClick  : MonoBehaviour {

	// Use this for initialization
	void Start ()  {
        if (!gSimulation.isDevelopmentBuild)
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
	}
	
	private void OnClick()
    {
        gSimulation.isDevelopmentBuild = !gSimulation.isDevelopmentBuild;
        cHud.CheckDevelopmentBuild(gSimulation.isDevelopmentBuild);
    }
}

using UnityEngine;

public class eOtherReset : MonoBehaviour {

	public void OnClick () {
		//Only quit when its development build . We don't want it quit in other builds.
		if(gSimulation.isDevelopmentBuild)
		{
       		cPlayerEditor.Refresh();
			Application.Quit();
		}
	}
}

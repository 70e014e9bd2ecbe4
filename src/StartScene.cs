/*
 * In debug builds, waits for LiveClicked or StagingClicked to set BUILD_ENVIRONMENT_ID before
 * loading SceneLoading; other builds load it straight away in Awake.
 */
using UnityEngine;

public class StartScene : MonoBehaviour 
{
	void Awake()
	{
		if (!Debug.isDebugBuild)
		{
            Application.LoadLevel("SceneLoading");
		}
	}

	public void LiveClicked()
	{
		gConstants.BUILD_ENVIRONMENT_ID = (int)BuildEnvironment.Live;
        Application.LoadLevel("SceneLoading");
	}
	
	public void StagingClicked()
	{
		gConstants.BUILD_ENVIRONMENT_ID = (int)BuildEnvironment.Staging;
        Application.LoadLevel("SceneLoading");
	}
}

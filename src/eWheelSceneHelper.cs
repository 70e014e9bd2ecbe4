using UnityEngine;

/// <summary>
/// Hands the scene root to the wheel on wake, and closes the wheel when the scene goes.
/// </summary>
public class eWheelSceneHelper : MonoBehaviour
{
	void Awake()
	{
		cWheel.OnOpen(gameObject);
	}

	void OnDestroy()
	{
		cWheel.OnClose();
	}
}

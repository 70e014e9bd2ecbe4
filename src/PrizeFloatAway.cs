using UnityEngine;

/// <summary>
/// A banked prize's copy floats up, turning, and is gone after a moment.
/// </summary>
public class PrizeFloatAway : MonoBehaviour
{
	private const float kLifeTime = 2f;
	private float startStamp = -1f;

	void Update()
	{
		if (startStamp < 0f)
			startStamp = Time.time;

		transform.position = transform.position + Vector3.up * gSimulation.prizeFloatSpeed;
		transform.Rotate(0f, gSimulation.prizeRotSpeed, 0f);
		if (Time.time - startStamp >= kLifeTime)
			Destroy(gameObject);
	}
}

using System;
using UnityEngine;

/// <summary>
/// The jungle fence: it rises from where the scene placed it to its full height when launched and
/// sinks back when reset.
/// </summary>
public class FenceMoveUpDown : MonoBehaviour
{
	public float height = 1.5f;
	public float speed = 3f;

	private float downY;
	private float targetY;

	void Awake()
	{
		downY = targetY = transform.localPosition.y;
	}

	public void Reset()
	{
		targetY = downY;
	}

	public void StartMoveUp()
	{
		targetY = downY + height;
	}

	void Update()
	{
		Vector3 pos = transform.localPosition;
		float step = speed * Time.deltaTime;
		pos.y = pos.y < targetY ? Mathf.Min(targetY, pos.y + step) : Math.Max(targetY, pos.y - step);
		transform.localPosition = pos;
	}
}

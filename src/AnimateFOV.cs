using System;
using UnityEngine;

/// <summary>
/// On the table camera: zooms in a step each tick while the mega dozer pushes and back out while
/// it retreats; Reset puts the view back as it was.
/// </summary>
public class AnimateFOV : MonoBehaviour
{
	public float zoomedFieldOfView = 50f;
	public float zoomStep = 0.2f;

	private float normalFieldOfView;

	void Awake()
	{
		normalFieldOfView = GetComponent<Camera>().fieldOfView;
	}

	public void Reset()
	{
		GetComponent<Camera>().fieldOfView = normalFieldOfView;
	}

	public void ZoomIn()
	{
		Camera cam = GetComponent<Camera>();
		cam.fieldOfView = Math.Max(zoomedFieldOfView, cam.fieldOfView - zoomStep);
	}

	public void ZoomOut()
	{
		Camera cam = GetComponent<Camera>();
		cam.fieldOfView = Mathf.Min(normalFieldOfView, cam.fieldOfView + zoomStep);
	}
}

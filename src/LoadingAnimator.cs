/*
 * Spins its object around the Z axis at 250 degrees per second in the negative direction,
 * independent of frame rate.
 */
using UnityEngine;

public class LoadingAnimator : MonoBehaviour 
{
	void Update () 
	{
        this.transform.Rotate(0f, 0f, -250f * Time.deltaTime);
	}
	
}

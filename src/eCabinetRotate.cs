/*
 * Swings the object back and forth around its local up axis, centred on the yaw defaultY, and
 * restarts the swing from defaultY each time it is enabled.
 */
using UnityEngine;

public class eCabinetRotate : MonoBehaviour
{
    /// <summary>
    /// Distance covered in the current sweep. Starting at 1 makes the first sweep half length, so
    /// the swing runs from +1 to -1 around defaultY.
    /// </summary>
    private float amountRotated = 1;

    private bool rotateForward = true;

    public float defaultY = 180f;
   
    /// <summary>
    /// Puts the yaw back to defaultY and resets the sweep state, so a swing cut off by disabling
    /// never carries its offset over.
    /// </summary>
    private void OnEnable()
    {
        Vector3 angles = transform.localRotation.eulerAngles ;
        angles.y = defaultY;
        transform.localRotation = Quaternion.Euler(angles);
        amountRotated = 1;
        rotateForward = true;
    }
    
    #region Private Methods

    // position name animation
    private void FixedUpdate()
    {
        // 0.3 units per second. Inside FixedUpdate, Time.deltaTime is the fixed step length.
        float rotationStep = 0.3f * Time.deltaTime;

        if (rotateForward)
        {
            // Each full sweep is 2 units, about 6.7 seconds at 0.3 per second. Resetting to 0 at
            // each turn keeps the ends symmetric.
            if (amountRotated > 2) // right margin
            {
                rotateForward = false;
                amountRotated = 0;
            }
        }
        else
        {
            rotationStep = rotationStep * (-1);

            if (amountRotated < -2) // left margin
            {
                rotateForward = true;
                amountRotated = 0;
            }
        }


        amountRotated = amountRotated + rotationStep;

        transform.RotateAroundLocal(Vector3.up, rotationStep);
    }

    #endregion
}

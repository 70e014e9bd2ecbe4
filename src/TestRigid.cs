/*
 * Logs the attached Rigidbody's velocity to the console on every physics step.
 */
using UnityEngine;

public class TestRigid : MonoBehaviour
{
    void FixedUpdate()
    {
        Debug.Log(GetComponent<Rigidbody>().velocity.ToString());
    }
}

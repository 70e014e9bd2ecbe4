/*
 * Keeps a prize's starting rotation and identifying values.
 */
using UnityEngine;

public class pOriginalPrizeState : MonoBehaviour
{
    public Quaternion originalRotation;
    public int id;
    public int color;
    public bool ignoreTrigger;

    void Start()
    {
        // Captured once in Start, so later movement of the prize does not change it.
        originalRotation = transform.rotation;
    }
}

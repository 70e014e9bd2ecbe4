/*
 * Blinks the parent object: every 0.2 seconds after this component is enabled, Update flips the
 * parent's active state and restarts the interval.
 */
using UnityEngine;

public class eAnimateBoxes : MonoBehaviour
{

    float startTime;
    public GameObject parent;

    void OnEnable()
    {
        startTime = Time.time;
    }

    void Update()
    {
        if (Time.time - startTime >= .2f)
        {
            startTime = Time.time;
            NGUITools.SetActive(parent, !parent.activeSelf);
        }
    }
}

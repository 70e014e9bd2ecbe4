/*
 * Spins the object about Vector3.back by speed times the step time while isPlay is set. Start
 * turns isPlay on.
 */
using UnityEngine;

public class eRotate : MonoBehaviour
{
    public float speed;
    public bool isPlay;
    void Start()
    {
        isPlay = true;
    }

    void FixedUpdate()
    {
        if (isPlay)
            transform.RotateAround(Vector3.back, speed * Time.deltaTime);
    }
}

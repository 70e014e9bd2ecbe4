using UnityEngine;

// Wheel Helper Class

public class pWheelSettings : MonoBehaviour
{
    /// <summary>
    /// Negative values spin the wheel in the negative direction. The coast speed keeps the same
    /// sign as the maximum speed.
    /// </summary>
    public float spinMaxSpeed = -550f; // Maximum spin rate (degrees per second)

    public float spinDecel = 90f; // Spin deceleration rate ( degrees per second per second)

    public float spinCoastSpeed = -60; // Minimum spin rate at the end of deceleration

    /// <summary>
    /// Once the spin slows to the coast speed, this extra deceleration brings the wheel to a stop.
    /// </summary>
    public float spinCoastDecel = 14f; // Aditional deceleration when reaching minimum spin rate

    public float spinAudioTickDistance = 22f; // Controls how often the wheel audio ticks as it spins
}

using UnityEngine;

/// <summary>
/// Holds the part of the screen it sits on; the game reaches it only as a reference.
/// </summary>
public class eStarsTrailWheel : MonoBehaviour
{
}

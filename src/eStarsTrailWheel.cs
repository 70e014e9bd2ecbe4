using UnityEngine;

/// <summary>
/// The star trail effect of the wheel; the wheel screen only refers to it.
/// </summary>
public class eStarsTrailWheel : MonoBehaviour
{
}

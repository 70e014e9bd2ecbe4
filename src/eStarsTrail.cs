using UnityEngine;

/// <summary>
/// The star trail effect of the slot machine; the slot screen only refers to it.
/// </summary>
public class eStarsTrail : MonoBehaviour
{
}

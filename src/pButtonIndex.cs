/*
 * Attaches one integer to a GameObject, set in the inspector or by other code.
 */
using UnityEngine;

public class pButtonIndex : MonoBehaviour
{
    public int index;
}

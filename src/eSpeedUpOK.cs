/*
 * Receives click messages on its object but does nothing with them.
 */
using UnityEngine;

public class eSpeedUpOK : MonoBehaviour
{
    void OnClick()
    {
    }
}

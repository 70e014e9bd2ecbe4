using UnityEngine;

/// <summary>
/// Hands the scene root to the slot machine on wake.
/// </summary>
public class eSlotSceneHelper : MonoBehaviour
{
    void Awake()
    {
        cSlot.OnOpen(gameObject);
    }
}

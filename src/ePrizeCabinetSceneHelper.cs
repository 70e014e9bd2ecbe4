using UnityEngine;

/// <summary>
/// Hands the scene root to the prize cabinet on wake.
/// </summary>
public class ePrizeCabinetSceneHelper : MonoBehaviour
{
    void Awake()
    {
        cPrizeCabinet.OnOpen(gameObject);
    }
}

/*
 * Passes this object to the coin lab's open handler as soon as it wakes.
 */
using UnityEngine;

public class eCoinLabSceneLoaded : MonoBehaviour
{
    void Awake()
    {
        cCoinLab.OnOpen(gameObject);
    }
}

/*
 * Keeps its object alive across scene loads.
 */
using UnityEngine;

public class eDontDestroyOnLoad : MonoBehaviour 
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}

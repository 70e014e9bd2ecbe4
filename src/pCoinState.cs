/*
 * Stores per-coin flags and the renderer and two materials other scripts can swap between.
 */
using UnityEngine;

public class pCoinState : MonoBehaviour
{
    public bool touchingMagnet;
    public bool playLongDropSound;
    public bool canPlaySound;
    public Renderer rendererRef;
    public Material redMaterial;
    public Material regularMaterial;
}

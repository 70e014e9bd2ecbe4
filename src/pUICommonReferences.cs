/*
 * Holds the main HUD object and its blast-out counterpart for other scripts.
 */
using UnityEngine;


public class pUICommonReferences : MonoBehaviour
{
    public GameObject uiMainHud;
    public GameObject uiMainHudBlastOuts;
}

/*
 * Starts an instant upgrade for the slot index held by this button's pButtonIndex component.
 */
using UnityEngine;

public class eInstantUpgradeClicked : MonoBehaviour
{
    void OnClick()
    {
        int index = gameObject.GetComponent<pButtonIndex>().index;
        cCoinLab.DoInstantUpgrade(index);
    }
}

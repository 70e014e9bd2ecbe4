/*
 * Speeds up the upgrade in the slot index held by this button's pButtonIndex.
 */
using UnityEngine;

public class eSpeedUpBtnClicked : MonoBehaviour
{
    void OnClick()
    {
        int index = gameObject.GetComponent<pButtonIndex>().index;
        cCoinLab.DoSpeedUpUpgrade(index);
    }
}

/*
 * Switches the coin lab to the special upgrade tab on click.
 */
using UnityEngine;

public class eSpecialUpgradesClicked : MonoBehaviour
{
    void OnClick()
    {
        cCoinLab.SetTab(UpgradeType.Special);
    }
}

/*
 * Switches the coin lab to the chip upgrade tab on click.
 */
using UnityEngine;

public class eCoinUpgradesClicked : MonoBehaviour
{
    void OnClick()
    {
        cCoinLab.SetTab(UpgradeType.Chip);
    }
}

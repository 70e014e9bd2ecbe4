/*
 * Switches the coin lab to the karma upgrade tab on click.
 */
using UnityEngine;

public class eKarmaUpgradesClicked : MonoBehaviour
{
    void OnClick()
    {
        cCoinLab.SetTab(UpgradeType.Karma);
    }
}

/*
 * Adds coins equal to the regen limit of the level indexed by the current level plus one.
 */
using UnityEngine;

public class eResetCoins : MonoBehaviour
{
    void OnClick()
    {
        cData.AddCoins(gEconomy.levels[cMasterPrefs.Instance.Level + 1].coinRegenLimit);
    }
}

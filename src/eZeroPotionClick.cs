using UnityEngine;

/// <summary>
/// On click, shows the need-potion dialog only when no instant karma potions are left.
/// </summary>
public class eZeroPotionClick : MonoBehaviour
{
    void OnClick ()
    {
		if (cMasterPrefs.Instance.InstantKarmaCount <= 0)
			cHudDialogs.showNeedPotionDialog ();
    }
}

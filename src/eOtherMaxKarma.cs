/*
 * On click, adds the configured maximum karma and refreshes the karma fill.
 */
using UnityEngine;

public class eOtherMaxKarma : MonoBehaviour {
	
    void OnClick ()
    {
        cData.AddKarma(gEconomy.generalSettings.maxKarma);
        cHud.UpdateKarmaFill(true);

	}
}

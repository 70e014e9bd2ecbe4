using UnityEngine;

public class ePlusCoins1 : MonoBehaviour {
	
	public int coinsToAward = 1000;	//Leave this here as a JSON editor var
	
	void OnClick () {
        
        // add the coins to bonus combo.
        cMasterPrefs.Instance.CoinScore += coinsToAward;
        cPlayerEditor.Refresh();
	}
}

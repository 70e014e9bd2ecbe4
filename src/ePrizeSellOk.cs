using UnityEngine;

/// <summary>
/// The sell dialog's confirm button: sells the prize the dialog shows, floats its coins and bucks
/// away from this button and closes the dialog.
/// </summary>
public class ePrizeSellOk : MonoBehaviour
{
	void OnClick()
	{
		cPrizeCabinet.SellPrize(cPrizeCabinet.currentPrizeId, cPrizeCabinet.currentPrizeColor, cPrizeCabinet.currentTableId);
		cPrizeCabinet.sellbuttonPos = transform.localPosition;
		cPrizeCabinet.FloatCoinsAndBucks();
		cPrizeCabinet.HideDialog();
	}
}

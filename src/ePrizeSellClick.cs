using UnityEngine;

/// <summary>
/// A cabinet slot's sell button for one colour of its prize: asks to confirm the sale.
/// </summary>
public class ePrizeSellClick : MonoBehaviour
{
	public int prizeId;
	public int colorId;
	public int tableId;

	void OnClick()
	{
		cPrizeCabinet.ShowSellConfirmationDialog(prizeId, colorId, tableId);
	}
}

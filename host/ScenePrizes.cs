/*
 * Builds the prize cabinet: thirty sell buttons across ten slots, then the sell dialog's two
 * buttons, made before the dialog and its blocker are hidden.
 */
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>The prize cabinet: ten jungle slots, each with a sell button per colour; the sell dialog with its buttons.</summary>
	static void BuildScenePrizes()
	{
		pUIPrizeCabinetReferences cabinet = Screen<ePrizeCabinetSceneHelper, pUIPrizeCabinetReferences>("UIPrizeCabinetReferences");
		cabinet.Vodooslots = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			cabinet.Vodooslots[i] = Engine.Placeholder("slot" + (i + 1), cabinet.transform);
			pUIPrizeCabinetSlotReferences slot = cabinet.Vodooslots[i].AddComponent<pUIPrizeCabinetSlotReferences>();
			GameObject[] buttons = { slot.btnSellYellow, slot.btnSellBlue, slot.btnSellRed };
			for (int color = 0; color < 3; color++)
			{
				Engine.Placeholder("sprite", buttons[color].transform);
				ePrizeSellClick sell = buttons[color].AddComponent<ePrizeSellClick>();
				// Slot numbers run from 1 while colours run from 0 in the order yellow, blue, red;
				// for example, slot3's blue button gets prizeId 3 and colorId 1.
				sell.prizeId = i + 1;
				sell.colorId = color;
				sell.tableId = 1;
			}
		}
		cabinet.closeBtn.AddComponent<eCloseClicked>();
		Button<ePrizeSellOk>(cabinet, "btnOk", "sellDialog");
		Button<ePrizeSellCancel>(cabinet, "btnCancel", "sellDialog");
		cabinet.sellDialog.SetActive(false);
		// Hidden only after the buttons are made under it.
		cabinet.dialogBlocker.SetActive(false);
	}
}

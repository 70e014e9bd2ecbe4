/*
 * Builds the slot machine screen: its three reels, the diamond dialog's labels, and a behaviour on
 * each button of the machine and of its gold bar and bucks dialogs.
 */
using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneSlot()
	{
		pSlotMachineReferences slot = Screen<eSlotSceneHelper, pSlotMachineReferences>("SlotMachineReferences");
		slot.reels = new[] { Engine.Placeholder("reel1", slot.transform), Engine.Placeholder("reel2", slot.transform), Engine.Placeholder("reel3", slot.transform) };
		Nest(slot, "diamondDlg", "diamondCounLbl", "diamondlbl");
		// These buttons are components, so each behaviour goes on their GameObject.
		slot.spinButton.gameObject.AddComponent<eSlotSpinClick>();
		slot.betGoldBarsButton.gameObject.AddComponent<eBet>();
		slot.betBucksButton.gameObject.AddComponent<eBetBucks>();
		slot.backBtnBg.gameObject.AddComponent<eCloseClicked>();
		Button<eMoreGoldBarsDialogClose>(slot, "btnClose", "moreGoldBarDlg");
		Button<eMoreGoldBarDialogOKClick>(slot, "btnOk", "moreGoldBarDlg");
		Button<eMoreBucksDialogClose>(slot, "btnClose", "moreBuckBarDlg");
		// Only this OK button, the one in the bucks dialog, sets type, to 1.
		Button<eMoreGoldBarsOk>(slot, "btnOk", "moreBuckBarDlg").type = 1;
		eWatchVideoClick video = slot.newsFeedVideoButton.AddComponent<eWatchVideoClick>();
		video.rewardType = RewardType.GoldBars;
		video.placement = AdPlacement.SlotUI;
	}
}

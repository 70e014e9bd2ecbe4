/*
 * Sets up the wheel screen from the references of the screen named UIGrandWheelReferences. It
 * nests the out-of-tokens dialog's parts under dlg_bg, adds the background and each part to the
 * default deactivation list, and attaches click handlers to the spin, close, dialog and video
 * buttons.
 */
using UnityEngine;

public static partial class SceneTable
{
	static void BuildSceneWheel()
	{
		pUIGrandWheelReferences wheel = Screen<eWheelSceneHelper, pUIGrandWheelReferences>("UIGrandWheelReferences");
		// This one list of part names feeds both the nesting and the deactivation list, so a name
		// added here lands in both.
		string[] parts = { "dlg_shade", "dlg_won_caption", "dlg_btn_ok", "dlg_lbl_item_title", "dlg_caption_tokens", "dlg_icon_token_left",
			"dlg_icon_token_right", "dlg_btn_cancel", "dlg_btn_tv_ads", "dlg_btn_coin_shop", "dlg_left_coins", "dlg_right_coins",
			"dlg_left_dollars", "dlg_right_dollars", "dlg_icon_left_GoldBar", "dlg_icon_right_GoldBar", "dlg_icon_left_Diamonds",
			"dlg_icon_right_Diamonds", "dlg_left_prize", "dlg_right_prize" };
		Nest(wheel, "dlg_bg", parts);
		wheel.defaultDeactivationList.Add(wheel.dlg_bg);
		foreach (string part in parts) wheel.defaultDeactivationList.Add(Part(wheel, part));
		wheel.dlg_caption_tokens.AddComponent<UILabel>().text = "OUT OF SPIN TOKENS";
		wheel.btnSpin.gameObject.AddComponent<eWheelSpinClick>();
		wheel.CloseBtn.AddComponent<eCloseClicked>();
		wheel.dlg_btn_ok.AddComponent<eWheelDialogClose>();
		wheel.dlg_btn_cancel.AddComponent<eWheelDialogClose>();
		foreach (GameObject button in new[] { wheel.dlg_btn_tv_ads, wheel.newsFeedVideoButton })
		{
			eWatchVideoClick video = button.AddComponent<eWatchVideoClick>();
			video.rewardType = RewardType.SpinTokens;
			video.placement = AdPlacement.SpinUI;
		}
	}
}

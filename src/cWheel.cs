using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The grand wheel screen. A spin spends one spin token and draws a slot by its probability; the
/// wheel then turns at the pWheelSettings speeds until it stops inside that slot, whose reward is
/// credited and shown in the won dialog. Weekends are spin days, when the mega wheel and its slots
/// replace the grand wheel. Opening the wheel ends the menu's spin tutorial step, and its arrow
/// points at the spin button until the first spin.
/// </summary>
public static class cWheel
{
	public static bool spinOn;

	private static pUIGrandWheelReferences refs;
	private static pWheelSettings settings;
	private static Dictionary<int, mWheelSlot> slots;
	private static float angle;

	public static void OnOpen(GameObject activeKit)
	{
		refs = activeKit.transform.Find("UIGrandWheelReferences").GetComponent<pUIGrandWheelReferences>();
		settings = refs.imgWheelSpinner.GetComponent<pWheelSettings>();
		bool mega = DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
		slots = mega ? gEconomy.megaWheelSlots : gEconomy.standardWheelSlots;
		refs.wheel_title.text = mega ? "MEGA WHEEL" : "GRAND WHEEL";
		NGUITools.SetActive(refs.img_notch, !mega);
		NGUITools.SetActive(refs.img_notch_mega, mega);
		NGUITools.SetActive(refs.wheelOcean, cTable.IsOceanTable());
		NGUITools.SetActive(refs.oceanHeaderFooterParent, cTable.IsOceanTable());
		NGUITools.SetActive(refs.wheelJungle, cTable.IsJungleTable());
		NGUITools.SetActive(refs.jungleHeaderFooterParent, cTable.IsJungleTable());
		refs.imgWheelSpinner.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
		HideDialog();
		RefreshTokenDisplay();
		cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepMainMenuSpinTheWheel);
		NGUITools.SetActive(refs.tutorialArrow, cTutorialData.ShouldShowTutorial(TutorialSteps.tStepSpinTheWheel));
		cUI.openingUI = false;
		cLoadingView.Hide();
	}

	/// <summary>
	/// Called when the scene goes; a spin still turning ends with it, unpaid.
	/// </summary>
	public static void OnClose()
	{
		spinOn = false;
		refs = null;
	}

	/// <summary>
	/// Without a token the no-tokens dialog offers the shop and a video instead of a spin.
	/// </summary>
	public static void Spin()
	{
		if (spinOn)
			return;

		if (cMasterPrefs.Instance.SpinTokens <= 0)
		{
			ShowDialog(refs.dlg_caption_tokens, refs.dlg_icon_token_left, refs.dlg_icon_token_right,
				refs.dlg_btn_cancel, refs.dlg_btn_tv_ads, refs.dlg_btn_coin_shop);
			return;
		}

		HideDialog();
		cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepSpinTheWheel);
		NGUITools.SetActive(refs.tutorialArrow, false);
		cData.AddSpinTokens(-1);
		cMasterPrefs.Instance.SpinWheelUsedCount++;
		cLeaderboards.ValidateSpinWheelAchievement();
		RefreshTokenDisplay();

		// Slots are drawn by their probability; the last slot takes what rounding leaves.
		float roll = UnityEngine.Random.value;
		mWheelSlot slot = new mWheelSlot();
		foreach (mWheelSlot s in slots.Values)
		{
			slot = s;
			roll -= s.probability;
			if (roll < 0f)
				break;
		}
		spinOn = true;
		cAudio.PlaySound(slots == gEconomy.megaWheelSlots ? cAudio.Sound.wheelMega : cAudio.Sound.wheelGrand);
		refs.StartCoroutine(Turn(slot));
	}

	/// <summary>
	/// Turns the wheel one frame at a time: from the maximum speed it slows to the coast speed, which
	/// it keeps until the coast deceleration stops it right on a point inside the slot. It first runs
	/// whole turns until the distance left covers its full braking.
	/// </summary>
	private static IEnumerator Turn(mWheelSlot slot)
	{
		int direction = Math.Sign(settings.spinMaxSpeed);
		float coast = Math.Abs(settings.spinCoastSpeed);
		float coastStop = coast * coast / (2f * settings.spinCoastDecel);
		float speed = Math.Abs(settings.spinMaxSpeed);
		float target = UnityEngine.Random.Range(slot.startAngle, slot.endAngle);
		float toGo = ((direction * (target - angle)) % 360f + 360f) % 360f;
		while (toGo < (speed * speed - coast * coast) / (2f * settings.spinDecel) + coastStop)
			toGo += 360f;

		while (toGo > 0f)
		{
			if (toGo <= coastStop)
				speed = (float)Math.Sqrt(2f * settings.spinCoastDecel * toGo);
			else
				speed = Math.Max(coast, speed - settings.spinDecel * Time.deltaTime);
			float step = Math.Min(speed * Time.deltaTime, toGo);
			toGo -= step;
			angle = (angle + direction * step) % 360f;
			refs.imgWheelSpinner.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
			yield return null;
		}

		spinOn = false;
		Award(slot);
	}

	/// <summary>
	/// Credits the slot's reward (rewardType is one of the gConstants kReward codes) and shows it
	/// with its icons on both sides of the won dialog.
	/// </summary>
	private static void Award(mWheelSlot slot)
	{
		string item = slot.quantity + " ";
		switch (slot.rewardType)
		{
			case gConstants.kRewardCoin:
				cData.AddCoins(slot.quantity);
				ShowDialog(refs.dlg_left_coins, refs.dlg_right_coins);
				item += "Coins";
				break;
			case gConstants.kRewardBuck:
				cData.AddDollars(slot.quantity);
				ShowDialog(refs.dlg_left_dollars, refs.dlg_right_dollars);
				item += "Bucks";
				break;
			case gConstants.kRewardGoldBar:
				cData.AddGoldbars(slot.quantity);
				ShowDialog(refs.dlg_icon_left_GoldBar, refs.dlg_icon_right_GoldBar);
				item += "Gold Bars";
				break;
			case gConstants.kRewardSpinToken:
				cData.AddSpinTokens(slot.quantity);
				ShowDialog(refs.dlg_icon_token_left, refs.dlg_icon_token_right);
				item += "Spin Tokens";
				break;
			case gConstants.kRewardPotion:
				cData.AddPotions(slot.quantity);
				ShowDialog();
				item += "Potions";
				break;
			case gConstants.kRewardPrize:
				int tableId = cMasterPrefs.Instance.TableId;
				for (int i = 0; i < slot.quantity; i++)
					cPrizeData.AddPrize(tableId, slot.winningId, slot.winningColor);
				refs.dlg_left_prize.spriteName = cQuestCard.GetPrizeSpriteName(tableId, slot.winningId, slot.winningColor);
				refs.dlg_right_prize.spriteName = refs.dlg_left_prize.spriteName;
				ShowDialog(refs.dlg_left_prize.gameObject, refs.dlg_right_prize.gameObject);
				item += gConstants.PrizeNames[slot.winningId - 1];
				break;
			case gConstants.kRewardDiamond:
				cMasterPrefs.Instance.Diamonds += slot.quantity;
				cLeaderboards.ValidateWinADiamondAchievement();
				ShowDialog(refs.dlg_icon_left_Diamonds, refs.dlg_icon_right_Diamonds);
				item += "Diamonds";
				break;
		}
		NGUITools.SetActive(refs.dlg_won_caption, true);
		NGUITools.SetActive(refs.dlg_btn_ok, true);
		NGUITools.SetActive(refs.dlg_lbl_item_title, true);
		refs.dlg_lbl_item_title.GetComponent<UILabel>().text = item;
		RefreshTokenDisplay();
	}

	/// <summary>
	/// Opens the dialog with only the given parts of it showing.
	/// </summary>
	private static void ShowDialog(params GameObject[] parts)
	{
		HideDialog();
		NGUITools.SetActive(refs.dlg_bg, true);
		NGUITools.SetActive(refs.dlg_shade, true);
		foreach (GameObject part in parts)
			NGUITools.SetActive(part, true);
	}

	/// <summary>
	/// The dialog's background, shade and parts are the objects the screen switches off by default.
	/// </summary>
	public static void HideDialog()
	{
		cUI.DeactivateList(refs.defaultDeactivationList);
	}

	/// <summary>
	/// Shows the spin tokens and the other balances along the top of the screen, then the news feed.
	/// </summary>
	public static void RefreshTokenDisplay()
	{
		refs.lblSpinTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
		refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
		refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
		refs.lblGoldBar.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.lblDiamond.text = cMasterPrefs.Instance.Diamonds.ToString();
		UpdateNewsFeed();
	}

	/// <summary>
	/// With tokens the news feed asks for a spin; without, it offers a video for more tokens.
	/// </summary>
	public static void UpdateNewsFeed()
	{
		bool hasTokens = cMasterPrefs.Instance.SpinTokens > 0;
		NGUITools.SetActive(refs.newsFeedSpinSlot, hasTokens);
		NGUITools.SetActive(refs.newsFeedVideo, !hasTokens);
		NGUITools.SetActive(refs.newsFeedVideoButton, !hasTokens);
	}
}

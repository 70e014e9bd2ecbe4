using System.Collections;
using UnityEngine;

/// <summary>
/// The slot machine screen. A spin stakes gold bars or bucks, by the bet button pressed last, and
/// turns the reels; three alike symbols pay coins by the pay table (gEconomy.slotSettings) times
/// the stake, a buck staking as much as bucksWorth gold bars, and the diamond symbol also awards a
/// diamond.
/// </summary>
public static class cSlot
{
	public static int betBucksFactorIndex;
	public static int betGoldFactorIndex;
	public static bool isSpinning;

	const float REEL_TURN_TIME = 0.6f;
	const float REEL_SPEED = 720f;

	static pSlotMachineReferences refs;
	static bool betOnBucks;

	public static void OnOpen(GameObject activeKit)
	{
		refs = activeKit.transform.Find("SlotMachineReferences").GetComponent<pSlotMachineReferences>();
		NGUITools.SetActive(refs.moreGoldBarDlg, false);
		NGUITools.SetActive(refs.moreBuckBarDlg, false);
		NGUITools.SetActive(refs.diamondDlg, false);
		NGUITools.SetActive(refs.touchBlocker, false);
		ShowWin(false);
		UpdateNewsFeed();
		cAudio.UpdateMusicVolumeSlotScene(true);
		cLoadingView.Hide();
	}

	public static void OnClose()
	{
		isSpinning = false;
		cFireworks.StopFireworks();
		cAudio.UpdateMusicVolumeSlotScene(false);
	}

	public static void RefreshLabels()
	{
		refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
		refs.lblDiamonds.text = cMasterPrefs.Instance.Diamonds.ToString();
		refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
		refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
		refs.lblBetAmount.text = Bet().ToString();
		refs.lblBetFactorCountMachine.text = "x" + Factor();
	}

	/// <summary>
	/// Redraws the balances and offers the gold bar video only while one is ready.
	/// </summary>
	public static void UpdateNewsFeed()
	{
		RefreshLabels();
		NGUITools.SetActive(refs.newsFeedVideo, cAdsManager.Instance.isVideoAdsAvailable());
	}

	/// <summary>
	/// Bets gold bars at the gold bet step, wrapping past the last step; the first press after a
	/// bucks bet shows the first step.
	/// </summary>
	public static void UpdateBet()
	{
		betGoldFactorIndex = betOnBucks ? 0 : betGoldFactorIndex % gEconomy.slotSettings.bets.Length;
		betOnBucks = false;
		RefreshLabels();
	}

	/// <summary>
	/// Bets bucks at the bucks bet step, wrapping past the last step; the first press after a gold
	/// bet shows the first step.
	/// </summary>
	public static void UpdateBetBucks()
	{
		betBucksFactorIndex = betOnBucks ? betBucksFactorIndex % gEconomy.slotSettings.bets.Length : 0;
		betOnBucks = true;
		RefreshLabels();
	}

	public static void HideMoreGoldBarDialog()
	{
		NGUITools.SetActive(refs.moreGoldBarDlg, false);
	}

	public static void HideMorePartyBucksDialog()
	{
		NGUITools.SetActive(refs.moreBuckBarDlg, false);
	}

	/// <summary>
	/// Takes the stake and turns the reels; without the stake it asks for more gold bars or bucks.
	/// </summary>
	public static void Spin()
	{
		if (isSpinning)
			return;
		int bet = Bet();
		if (betOnBucks ? !cData.HasEnoughPartyBucks(bet) : !cData.HasEnoughBonusCoins(bet))
		{
			NGUITools.SetActive(betOnBucks ? refs.moreBuckBarDlg : refs.moreGoldBarDlg, true);
			return;
		}
		if (betOnBucks)
			cData.AddDollars(-bet);
		else
			cData.AddGoldbars(-bet);
		cLeaderboards.ValidateSlotAchievement();
		isSpinning = true;
		NGUITools.SetActive(refs.touchBlocker, true);
		NGUITools.SetActive(refs.diamondDlg, false);
		ShowWin(false);
		RefreshLabels();
		int[] stops = new int[refs.reels.Length];
		for (int i = 0; i < stops.Length; i++)
			stops[i] = Random.Range(0, gEconomy.slotSettings.pays.Length);
		refs.StartCoroutine(TurnReels(stops, Factor()));
	}

	/// <summary>
	/// Each reel turns a little longer than the one before it and stops on its symbol; then a win
	/// is paid.
	/// </summary>
	static IEnumerator TurnReels(int[] stops, int factor)
	{
		float start = Time.time;
		for (int i = 0; i < stops.Length; i++)
		{
			while (Time.time - start < REEL_TURN_TIME * (i + 1))
			{
				for (int r = i; r < stops.Length; r++)
					refs.reels[r].transform.Rotate(REEL_SPEED * Time.deltaTime, 0, 0);
				yield return null;
			}
			refs.reels[i].transform.localRotation = Quaternion.Euler(stops[i] * 360f / gEconomy.slotSettings.pays.Length, 0, 0);
		}
		isSpinning = false;
		NGUITools.SetActive(refs.touchBlocker, false);
		if (System.Array.TrueForAll(stops, s => s == stops[0]))
			Pay(stops[0], factor);
		RefreshLabels();
	}

	static void Pay(int symbol, int factor)
	{
		int win = gEconomy.slotSettings.pays[symbol] * factor;
		cData.AddCoins(win);
		cMasterPrefs.Instance.SlotWinUsedCount++;
		refs.winningLabel.text = win.ToString();
		ShowWin(true);
		cFireworks.isSlotFireWork = true;
		cFireworks.StartFireworks();
		if (symbol == gEconomy.slotSettings.diamondSymbol)
		{
			cMasterPrefs.Instance.Diamonds++;
			refs.diamondCounLbl.text = cMasterPrefs.Instance.Diamonds.ToString();
			NGUITools.SetActive(refs.diamondDlg, true);
			cLeaderboards.ValidateWinADiamondAchievement();
		}
	}

	static void ShowWin(bool win)
	{
		NGUITools.SetActive(refs.winTitle, win);
		NGUITools.SetActive(refs.normalTitle, !win);
		NGUITools.SetActive(refs.winningLabel.gameObject, win);
		NGUITools.SetActive(refs.winningBoxes, win);
	}

	static int Bet()
	{
		return gEconomy.slotSettings.bets[betOnBucks ? betBucksFactorIndex : betGoldFactorIndex];
	}

	/// <summary>
	/// The stake in gold bars, which the pay table multiplies.
	/// </summary>
	static int Factor()
	{
		return betOnBucks ? Bet() * gEconomy.slotSettings.bucksWorth : Bet();
	}
}

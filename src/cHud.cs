/*
 * Drives the main HUD: the coin and regen labels, XP bar, limiter icons, karma bar and type icon,
 * prize-dropper bar, offer and video buttons, tutorial arrows and a timed flying box. All state is
 * static. Initialize must run first, because it caches the widget references that nearly every
 * other method dereferences. OnOpen then rebuilds each panel when the main menu opens. Tick does
 * work at most once per second of Time.time, driving the starter-pack countdown and the flying-box
 * cycle. Karma tier effects depend on the karmaShine flags, which UpdateKarmaFill sets and
 * ResetKarma clears.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class cHud
{
	/// <summary>
	/// Glow effect instance created by GlowKarmaBar. While it is non-null no further instance is
	/// added, and nothing in this class sets it back to null.
	/// </summary>
	private static GameObject glowPfx = null;

	/// <summary>
	/// Set to true by ShowNextPrizeOnFillBar2D and to false by HideNextPrizeOnFillBar2D.
	/// </summary>
	private static bool alreadyShowingNextPrize = false;

	/// <summary>
	/// Initialize fills slots 0 to 4 from the scene references, and UpdateLimiterIcons walks the
	/// whole array up to cBanker.kMaxLimiter.
	/// </summary>
	public static GameObject[] limiters = new GameObject[cBanker.kMaxLimiter];

	public static bool hasStartUpSoundPlayed = false;

	/// <summary>
	/// Tier flags. UpdateKarmaFill sets flags 1 to 3 the first time the fill reaches the min, mid
	/// and max karma thresholds, so each tier's shine effect plays once. ResetKarma clears flags 1
	/// to 3.
	/// </summary>
	public static bool karmaShine0 = false;

	public static bool karmaShine1 = false;

	public static bool karmaShine2 = false;

	public static bool karmaShine3 = false;

	/// <summary>
	/// Seconds counted toward the next flying box. Tick adds one per tick only while the main menu
	/// is active and the box is hidden.
	/// </summary>
	private static float timePassed = 0f;

	/// <summary>
	/// Recomputed by UpdateBottomRightBtns each time it runs on the main menu, then applied to the
	/// video ad button.
	/// </summary>
	public static bool shouldShowVideoButton = false;

	public static float flyingBoxInvisibleTime = 180f;

	private static bool isFlyingBoxVisible = false;

	/// <summary>
	/// Unix time in seconds at which the starter-pack window opens. The window lasts
	/// gConstants.starterPackTimer seconds, and OnOpen copies this value from the saved prefs.
	/// </summary>
	private static int starterPackFirstTimeStamp = 0;

	public static GameObject plateGlow;

	public static UILabel coinText;

	public static UILabel regenText;

	public static GameObject starOff;

	public static GameObject counter_Glow;

	public static GameObject plusOne;

	public static GameObject plusOneMax;

	public static ePlusOneUpdate plusOneUpdate;

	public static ePlusOneUpdate plusOneMaxUpdate;

	public static UIFilledSprite xpFill;

	public static UILabel levelText;

	public static GameObject karmaGlow;

	public static pInactiveReferences inactiveReferences;

	public static UIFilledSprite karmaFill0;

	public static UIFilledSprite karmaFill1;

	public static UIFilledSprite karmaFill2;

	public static UIFilledSprite karmaFill3;

	public static GameObject karmaFill0Obj;

	public static GameObject karmaFill1Obj;

	public static GameObject karmaFill2Obj;

	public static GameObject karmaFill3Obj;

	public static GameObject karmaActiveButton;

	public static GameObject karmaBg;

	/// <summary>
	/// Seconds AnimateFlyingBox keeps the box shown before hiding it.
	/// </summary>
	private const float flyingBoxVisibleTime = 28f;

	/// <summary>
	/// Time.time of the last tick that did work, used by Tick to throttle to one pass per second.
	/// </summary>
	private static float tickStamp;

	/// <summary>
	/// Tick preloads ads when timePassed is exactly this many seconds short of
	/// flyingBoxInvisibleTime. With the default of 180, that is when timePassed equals 160.
	/// </summary>
	private const float preloadAdTime = 20f;

	public static pUIMainHudReferences refs;

	public static pUIHudDialogReferences dlgRefs;

	public static bool showSetCompleteDialog = false;

	/// <summary>
	/// Looks up the reference components by scene object name and copies their widgets into the
	/// static fields. It then seeds the coin, regen, level and XP displays from saved prefs, and
	/// must run before any method that reads refs or the cached widgets.
	/// </summary>
	public static void Initialize()
	{
		refs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
		dlgRefs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		coinText = refs.coinText;
		regenText = refs.regenText;
		plateGlow = refs.plateGlow;
		limiters[0] = refs.limiter1;
		limiters[1] = refs.limiter2;
		limiters[2] = refs.limiter3;
		limiters[3] = refs.limiter4;
		limiters[4] = refs.limiter5;
		counter_Glow = refs.counter_Glow;
		plusOne = refs.plusOne;
		plusOneMax = refs.plusOneMax;
		plusOneUpdate = plusOne.GetComponent<ePlusOneUpdate>();
		plusOneMaxUpdate = plusOneMax.GetComponent<ePlusOneUpdate>();
		xpFill = refs.xpFill;
		levelText = refs.levelText;
		inactiveReferences = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		karmaGlow = inactiveReferences.pfx_karma_glow;
		karmaFill0Obj = refs.karmaFill0Obj;
		karmaFill1Obj = refs.karmaFill1Obj;
		karmaFill2Obj = refs.karmaFill2Obj;
		karmaFill3Obj = refs.karmaFill3Obj;
		karmaFill0 = karmaFill0Obj.GetComponent<UIFilledSprite>();
		karmaFill1 = karmaFill1Obj.GetComponent<UIFilledSprite>();
		karmaFill2 = karmaFill2Obj.GetComponent<UIFilledSprite>();
		karmaFill3 = karmaFill3Obj.GetComponent<UIFilledSprite>();
		karmaBg = refs.karmaBg;
		coinText.text = cMasterPrefs.Instance.Coins.ToString();
		regenText.text = "00:" + gSimulation.regenTimer;
		// Zero-pads single-digit seconds, so a timer of 7 shows "00:07" while 12 shows "00:12".
		if (gSimulation.regenTimer < 10)
		{
			regenText.text = "00:0" + gSimulation.regenTimer;
		}
		levelText.text = cMasterPrefs.Instance.Level.ToString();
		xpFill.fillAmount = cData.GetXPProgress();
	}

	/// <summary>
	/// Refreshes every HUD element when the main menu opens. It re-finds refs and dlgRefs if they
	/// are null, then resets karma, coin, potion, prize-bar, offer, tutorial, quest and spin-token
	/// displays from current prefs.
	/// </summary>
	public static void OnOpen()
	{
		if (refs == null)
		{
			refs = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
		}
		if (dlgRefs == null)
		{
			dlgRefs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		}
		NGUITools.SetActive(refs.tutorialArrowQuests, false);
		starterPackFirstTimeStamp = cMasterPrefs.Instance.StarterPackFirstTimeStamp;
		cUI.DeactivateList(refs.defaultDeactivationList);
		if (gSimulation.isDevelopmentBuild)
		{
			NGUITools.SetActive(refs.devBtnEditor, true);
			NGUITools.SetActive(refs.devBtnSpawner, true);
		}
		cBlastOuts.ResetAll();
		SetKarma();
		DisableMenuBanners();
		setSaleState();
		if (!cSpawner.zombieWarningShown)
		{
			NGUITools.SetActiveSelf(refs.ZombieWarning, false);
		}
		SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		// The neon sign is lit only while the current table's karma fill is at or above maxKarma.
		if (cTableCurrentKarmas.GetKarmaFillForCurrentTable() >= gEconomy.generalSettings.maxKarma)
		{
			NGUITools.SetActiveSelf(refs.karmaNeon, true);
		}
		else
		{
			NGUITools.SetActiveSelf(refs.karmaNeon, false);
		}
		UpdateCoinScore();
		NGUITools.SetActive(refs.karmaPotionBtn, true);
		UpdatePotionCount();
		Resources.UnloadUnusedAssets();
		// Starting prizes are granted only when all three hold: the main scene is loading for the
		// first time, it is the first session, and the player is level 1.
		if (eMainSceneHelper.mainSceneLoadedFirstTime && cMasterPrefs.Instance.IsFirstSession && cMasterPrefs.Instance.Level == 1)
		{
			GivePrizesOnFirstPlay();
		}
		UpdatePrizeDropperBar();
		// The check runs before the flag is set to true, so an open with isMenuRedirected false
		// skips the menu dialog and later opens show it.
		if (gSimulation.isMenuRedirected)
		{
			cMainMenu.ShowMenuDialog();
		}
		gSimulation.isMenuRedirected = true;
		cLoadingView.Hide();
		UpdateBottomRightBtns();
		cAudio.UpdateMusic();
		NGUITools.SetActive(refs.tutorialArrow, false);
		if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepUpcomingPrizeChange))
		{
			NGUITools.SetActive(refs.tutorialArrow, true);
		}
		NGUITools.SetActive(refs.tutorialArrowMenu, false);
		NGUITools.SetActive(refs.tutorialArrowKarma, false);
		int now = cUtils.ConvertFromTimeToUnix(DateTime.Now);
		// The starter pack flag is switched back on whenever it is off and no paid-user event has
		// been sent.
		if (!cMasterPrefs.Instance.ShowStarterPack && !cMasterPrefs.Instance.PaidUserEventSent)
		{
			cMasterPrefs.Instance.ShowStarterPack = true;
		}
		ShowMenuTurorialArrow();
		ShowKarmTurorialArrow();
		// Hides the starter pack button outside the window or when the flag is off. With a stamp
		// of 1000 and a timer of 3600, the button stays only while now is between 1000 and 4600
		// inclusive.
		if (now < starterPackFirstTimeStamp || now > starterPackFirstTimeStamp + gConstants.starterPackTimer || !cMasterPrefs.Instance.ShowStarterPack)
		{
			NGUITools.SetActive(refs.starterPackBtn, false);
		}
		UpdateQuestBtnCounter();
		UpdateSpinTokenOnHud();
	}

	/// <summary>
	/// Shows the menu arrow only on the main menu, and only when IsTutorialStepInComplete returns
	/// false for the prize-collected step and true for the upgrade-started step.
	/// </summary>
	public static void ShowMenuTurorialArrow()
	{
		if (!cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepTutPrizeCollected) && cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted) && cUI.activeId == cUI.UI.mainMenu)
		{
			NGUITools.SetActive(refs.tutorialArrowMenu, true);
		}
	}

	/// <summary>
	/// Off the main menu the arrow is left in whatever state it has.
	/// </summary>
	public static void HideMenuTurorialArrow()
	{
		if (cUI.activeId == cUI.UI.mainMenu)
		{
			NGUITools.SetActive(refs.tutorialArrowMenu, false);
		}
	}

	/// <summary>
	/// Same pattern as the menu arrow: main menu only, with IsTutorialStepInComplete false for the
	/// upgrade-complete step and true for the karma-potion step.
	/// </summary>
	public static void ShowKarmTurorialArrow()
	{
		if (cUI.activeId == cUI.UI.mainMenu && !cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete) && cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepKarmaPotion))
		{
			NGUITools.SetActive(refs.tutorialArrowKarma, true);
		}
	}

	/// <summary>
	/// Chooses which bottom-right button appears, by priority. First comes the event reward button
	/// when its flag is on and the event is valid. Next is the video button when no sale is
	/// running, video ads are available and coins are under 5. Then the sale offer, with the video
	/// button replacing it for users without a paid event when the same ad and coin test passes.
	/// For example, with 3 coins, ads available and no event or sale, only the video button shows.
	/// At exactly 5 coins it does not.
	/// </summary>
	public static void UpdateBottomRightBtns()
	{
		if (cUI.activeId != cUI.UI.mainMenu)
		{
			return;
		}
		shouldShowVideoButton = false;
		// The reward button is hidden whenever its flag is off. When the flag is on but the event
		// is invalid, the button keeps its current state.
		if (!cMasterPrefs.Instance.ShouldShowEventRewardBtn)
		{
			refs.freeCupidBtn.SetActive(false);
		}
		if (cMasterPrefs.Instance.ShouldShowEventRewardBtn && cEventsManager.IsEventValid())
		{
			UISprite cupidSprite = refs.freeCupidBtn.transform.GetChild(0).GetComponent<UISprite>();
			cEventsManager.SetHudSprite(cupidSprite);
			shouldShowVideoButton = false;
			refs.freeCupidBtn.SetActive(true);
			refs.specialOfferBtn.SetActive(false);
		}
		else if (!cEventsManager.IsEventSaleValid() && cAdsManager.Instance.isVideoAdsAvailable() && cMasterPrefs.Instance.Coins < 5)
		{
			shouldShowVideoButton = true;
		}
		else if (!cMasterPrefs.Instance.ShouldShowEventRewardBtn && cEventsManager.IsEventSaleValid())
		{
			if (cMasterPrefs.Instance.PaidUserEventSent)
			{
				cEventsManager.SetHudSaleSprite(refs.specialOfferBtnSprite);
				refs.specialOfferBtn.SetActive(true);
				shouldShowVideoButton = false;
			}
			else if (!cMasterPrefs.Instance.PaidUserEventSent && cAdsManager.Instance.isVideoAdsAvailable() && cMasterPrefs.Instance.Coins < 5)
			{
				refs.specialOfferBtn.SetActive(false);
				shouldShowVideoButton = true;
			}
			else
			{
				cEventsManager.SetHudSaleSprite(refs.specialOfferBtnSprite);
				refs.specialOfferBtn.SetActive(true);
				shouldShowVideoButton = false;
			}
		}
		else if (cMasterPrefs.Instance.ShouldShowEventRewardBtn || !cEventsManager.IsEventSaleValid())
		{
			refs.specialOfferBtn.SetActive(false);
		}
		// Applies the flag chosen above, so any path that did not set it to true hides the video
		// button.
		refs.videoAdBtn.SetActive(shouldShowVideoButton);
		refs.bumberSaleOffer.UpdateSaleState();
		refs.specialSaleOffer.UpdateSaleState();
	}

	/// <summary>
	/// Reset rewinds the alpha tween so each call replays the glow from its start.
	/// </summary>
	public static void GlowCoinCounter()
	{
		TweenAlpha glowTween = counter_Glow.GetComponent<TweenAlpha>();
		glowTween.Reset();
		glowTween.enabled = true;
	}

	/// <summary>
	/// Runs at most once per second. When Time.time minus tickStamp is under 1, the call returns
	/// without work. The ad preload and box trigger use exact equality on whole-second counts. With
	/// 180, the preload fires at timePassed 160 and the box starts at 179, after which the counter
	/// restarts at 0 and pauses while the box is visible.
	/// </summary>
	public static void Tick()
	{
		float now = Time.time;
		if (!(now - tickStamp < 1f))
		{
			tickStamp = now;
			SetStarterPackTimer();
			if (flyingBoxInvisibleTime - timePassed == preloadAdTime)
			{
				cAdsManager.Instance.PreLoadAds();
			}
			if (cUI.activeId == cUI.UI.mainMenu && timePassed < flyingBoxInvisibleTime && !isFlyingBoxVisible)
			{
				timePassed += 1f;
			}
			if (timePassed == flyingBoxInvisibleTime - 1f)
			{
				refs.StartCoroutine(AnimateFlyingBox());
				timePassed = 0f;
			}
		}
	}

	/// <summary>
	/// Writes the time left in the starter-pack window to the HUD and dialog labels. Under a day it
	/// uses hours, minutes and seconds, so 3725 seconds becomes " 1h:02m:05s". Otherwise it uses
	/// days, hours and minutes, so 90000 seconds becomes " 1d:01h:00m". The ",2" alignment pads the
	/// leading field to two characters.
	/// </summary>
	private static void SetStarterPackTimer()
	{
		int now = cUtils.ConvertFromTimeToUnix(DateTime.Now);
		int secondsLeft = starterPackFirstTimeStamp + gConstants.starterPackTimer - now;
		TimeSpan timeSpan = TimeSpan.FromSeconds(secondsLeft);
		string text;
		if (timeSpan.Days < 1)
		{
			text = $"{timeSpan.Hours,2:D1}";
			text = text + "h:" + $"{timeSpan.Minutes,2:D2}";
			text = text + "m:" + $"{timeSpan.Seconds,2:D2}";
			text += "s";
		}
		else
		{
			text = $"{timeSpan.Days,2:D1}";
			text = text + "d:" + $"{timeSpan.Hours,2:D2}";
			text = text + "h:" + $"{timeSpan.Minutes,2:D2}";
			text += "m";
		}
		refs.starterPackTimer.text = text;
		dlgRefs.starterPackTimer.text = text;
		// The button is hidden only on the main menu and only once now falls outside the window
		// from the stamp to the stamp plus the timer.
		if (cUI.activeId != cUI.UI.mainMenu || (now >= starterPackFirstTimeStamp && now <= starterPackFirstTimeStamp + gConstants.starterPackTimer))
		{
			return;
		}
		NGUITools.SetActive(refs.starterPackBtn, false);
	}

	/// <summary>
	/// Formats seconds the same way Initialize does, then passes the identical text to the
	/// need-more-coins dialog so both timers match.
	/// </summary>
	public static void SetCounterText(int number)
	{
		if (number < 10)
		{
			regenText.text = "00:0" + number;
		}
		else
		{
			regenText.text = "00:" + number;
		}
		cHudDialogs.SetNeedMoreCoinsDlgTimerText(regenText.text);
	}

	/// <summary>
	/// Updates the level label, then rescales the stored prize-dropper coins to the new level's
	/// drop rate before the delayed level-up dialog starts. The coroutine runs on the refs
	/// component because a static class cannot host one.
	/// </summary>
	public static void LevelUp(string text)
	{
		levelText.text = cMasterPrefs.Instance.Level.ToString();
		AdjustPrizeCoins();
		refs.StartCoroutine(wait());
		cAnalyticsInterface.PlayAreaLevelUp();
	}

	/// <summary>
	/// After a 1.5 second delay, shows the level-up dialog and any tutorial arrows whose steps are
	/// due.
	/// </summary>
	private static System.Collections.IEnumerator wait()
	{
		yield return new WaitForSeconds(1.5f);
		cHudDialogs.ShowLevelUpDialog(cMasterPrefs.Instance.Level);
		if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepUpcomingPrizeChange))
		{
			NGUITools.SetActive(refs.tutorialArrow, true);
		}
		if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepKarmaPotion))
		{
			NGUITools.SetActive(refs.tutorialArrowKarma, true);
		}
	}

	public static void UpdateXP()
	{
		xpFill.fillAmount = cData.GetXPProgress();
	}

	/// <summary>
	/// The coin label changes only on the main menu. The spin-wheel arrow appears when coins are
	/// exactly 20, the level is 5 or lower, IsTutorialStepInComplete is true for the spin-wheel
	/// step and false for the upgrade-started step.
	/// </summary>
	public static void SetCoinText(string text)
	{
		if (cUI.activeId == cUI.UI.mainMenu)
		{
			coinText.text = text;
		}
		UpdateBottomRightBtns();
		if (cMasterPrefs.Instance.Coins == 20 && cMasterPrefs.Instance.Level <= 5 && cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepHUDSpinTheWheel) && !cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted))
		{
			NGUITools.SetActive(refs.tutorialArrowHudSpin, true);
		}
	}

	public static void PlayRegenAnimation()
	{
		// Gated on the HUD object's own active flag, whereas PlayRegenAnimationMax checks the
		// active UI id.
		if (cUI.refs.uiMainHud.activeSelf)
		{
			cAudio.PlaySound(cAudio.Sound.coinRegen);
			NGUITools.SetActive(plusOne, true);
			plusOneUpdate.FloatUp();
		}
	}

	public static void PlayRegenAnimationMax()
	{
		if (cUI.activeId == cUI.UI.mainMenu)
		{
			cAudio.PlaySound(cAudio.Sound.coinRegen);
			NGUITools.SetActive(plusOneMax, true);
			plusOneMaxUpdate.FloatUp();
		}
	}

	/// <summary>
	/// Shows the first limiterCount icons and hides the rest. A count of 2 turns on slots 0 and 1.
	/// A count of 0 or less hides all of them, and a count at or above kMaxLimiter shows all of
	/// them.
	/// </summary>
	public static void UpdateLimiterIcons(int limiterCount)
	{
		for (int i = 0; i < cBanker.kMaxLimiter; i++)
		{
			if (i <= limiterCount - 1)
			{
				NGUITools.SetActive(limiters[i], true);
			}
			else
			{
				NGUITools.SetActive(limiters[i], false);
			}
		}
	}

	public static void BuzzLimiter()
	{
		cAudio.PlaySound(cAudio.Sound.limiterBuzz);
	}

	public static void BuzzCoinShop()
	{
	}

	/// <summary>
	/// Creates the glow under karmaBg only once. The karma coin sound therefore plays only on the
	/// call that creates it.
	/// </summary>
	public static void GlowKarmaBar()
	{
		if (glowPfx == null)
		{
			glowPfx = NGUITools.AddChild(karmaBg, inactiveReferences.pfx_karma_glow);
			glowPfx.transform.localPosition = new Vector3(0.01022f, 0.2162f, 0f);
			cAudio.PlaySound(cAudio.Sound.karmaCoin);
		}
	}

	/// <summary>
	/// Sets the type icon and, for the first five types, the type name for the current table's
	/// karma. Some jungle types switch to a "Super" sprite once the matching quest card is
	/// revealed. MakePixelPerfect sizes the sprite chosen here. UpdateKarmaFill, called last
	/// without sound or blink, then sets its own active or inactive name for the same types.
	/// </summary>
	public static void SetKarma()
	{
		int karmaTypeForCurrentTable = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();
		if (karmaTypeForCurrentTable == cKarma.COIN_SHIELD)
		{
			refs.type_img.spriteName = "shield";
			refs.typeName.text = "COIN SHIELD";
		}
		else if (karmaTypeForCurrentTable == cKarma.COIN_CANNON)
		{
			refs.type_img.spriteName = "canon";
			refs.typeName.text = "COIN CANNON";
		}
		else if (karmaTypeForCurrentTable == cKarma.COIN_QUAKE)
		{
			refs.type_img.spriteName = "quake";
			refs.typeName.text = "COIN QUAKE";
		}
		else if (karmaTypeForCurrentTable == cKarma.TORNADO)
		{
			refs.type_img.spriteName = "tornado";
			refs.typeName.text = "TORNADO";
		}
		else if (karmaTypeForCurrentTable == cKarma.MEGA_DOZER)
		{
			refs.type_img.spriteName = "mega_dozer";
			refs.typeName.text = "MEGA DOZER";
		}
		else if (karmaTypeForCurrentTable == cKarma.DOZER_WALL)
		{
			refs.type_img.spriteName = "Dozer_wall";
			if (cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier))
			{
				refs.type_img.spriteName = "SuperDozerWall";
			}
		}
		else if (karmaTypeForCurrentTable == cKarma.MONKEY_DRUM)
		{
			refs.type_img.spriteName = "Coin_quake";
		}
		else if (karmaTypeForCurrentTable == cKarma.MONKEY_MEGA_DOZER)
		{
			refs.type_img.spriteName = "mega_dozer";
			if (cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
			{
				refs.type_img.spriteName = "SuperMegaDozer";
			}
		}
		else if (karmaTypeForCurrentTable == cKarma.PHARAOH_MAGIC)
		{
			refs.type_img.spriteName = "pharaoh_magic";
			if (cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
			{
				refs.type_img.spriteName = "SuperPharaohMagic";
			}
		}
		else if (karmaTypeForCurrentTable == cKarma.SANDSTORM)
		{
			refs.type_img.spriteName = "sand_storm";
		}
		refs.type_img.MakePixelPerfect();
		UpdateKarmaFill(useFx: false);
	}

	/// <summary>
	/// Empties the current table's karma and picks a new random type. The ocean table stores its
	/// type at index 0 and the jungle table at index 1; on any other table the type is unchanged.
	/// </summary>
	public static void ResetKarma()
	{
		cTableCurrentKarmas.SetKarmaFillForCurrentTable(0f);
		UpdateKarmaFill();
		List<int> candidates = new List<int>();
		// Ocean candidates leave out the current type, so at least three remain. Tornado also
		// needs quest card 4 revealed. If the current type is cannon and card 4 is hidden, shield,
		// quake and mega dozer each have a one-in-three chance.
		if (cTable.IsOceanTable())
		{
			if (cTableCurrentKarmas.GetKarmaTypeForTable(0) != cKarma.COIN_SHIELD)
			{
				candidates.Add(cKarma.COIN_SHIELD);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(0) != cKarma.COIN_CANNON)
			{
				candidates.Add(cKarma.COIN_CANNON);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(0) != cKarma.COIN_QUAKE)
			{
				candidates.Add(cKarma.COIN_QUAKE);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(0) != cKarma.MEGA_DOZER)
			{
				candidates.Add(cKarma.MEGA_DOZER);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(0) != cKarma.TORNADO && cQuestData.IsQuestCardRevealed(4))
			{
				candidates.Add(cKarma.TORNADO);
			}
			// Random.Range with int arguments excludes the upper bound, so every candidate index
			// can be drawn.
			int pickedType = candidates[UnityEngine.Random.Range(0, candidates.Count)];
			int newType = cTableCurrentKarmas.GetKarmaTypeForTable(0);
			if (pickedType == cKarma.COIN_SHIELD)
			{
				newType = cKarma.COIN_SHIELD;
			}
			else if (pickedType == cKarma.COIN_CANNON)
			{
				newType = cKarma.COIN_CANNON;
			}
			else if (pickedType == cKarma.COIN_QUAKE)
			{
				newType = cKarma.COIN_QUAKE;
			}
			else if (pickedType == cKarma.MEGA_DOZER)
			{
				newType = cKarma.MEGA_DOZER;
			}
			else
			{
				newType = cKarma.TORNADO;
			}
			cTableCurrentKarmas.SetKarmaTypeForTable(0, newType);
		}
		else if (cTable.IsJungleTable())
		{
			// Monkey drum is always added, even when it is the current type, so the jungle list is
			// never empty. The other jungle types need their quest tier revealed and must differ
			// from the current type.
			candidates.Add(cKarma.MONKEY_DRUM);
			if (cTableCurrentKarmas.GetKarmaTypeForTable(1) != cKarma.DOZER_WALL && cQuestData.IsQuestCardRevealed(gConstants.kWallsTier))
			{
				candidates.Add(cKarma.DOZER_WALL);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(1) != cKarma.MONKEY_MEGA_DOZER && cQuestData.IsQuestCardRevealed(gConstants.kDozerTier))
			{
				candidates.Add(cKarma.MONKEY_MEGA_DOZER);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(1) != cKarma.PHARAOH_MAGIC && cQuestData.IsQuestCardRevealed(gConstants.kCanonTier))
			{
				candidates.Add(cKarma.PHARAOH_MAGIC);
			}
			if (cTableCurrentKarmas.GetKarmaTypeForTable(1) != cKarma.SANDSTORM && cQuestData.IsQuestCardRevealed(gConstants.kStormTier))
			{
				candidates.Add(cKarma.SANDSTORM);
			}
			int pickedType = candidates[UnityEngine.Random.Range(0, candidates.Count)];
			// Yields the picked value for each of the five jungle types, and sandstorm for
			// anything else.
			int newType = ((pickedType == cKarma.DOZER_WALL) ? cKarma.DOZER_WALL : ((pickedType == cKarma.MONKEY_MEGA_DOZER) ? cKarma.MONKEY_MEGA_DOZER : ((pickedType != cKarma.MONKEY_DRUM) ? (((pickedType != cKarma.PHARAOH_MAGIC) ? cKarma.SANDSTORM : cKarma.PHARAOH_MAGIC)) : cKarma.MONKEY_DRUM)));
			cTableCurrentKarmas.SetKarmaTypeForTable(1, newType);
		}
		// Clearing the tier flags lets each tier's shine play again as the bar refills. The
		// earlier UpdateKarmaFill cannot trigger one, because the fill is already 0.
		karmaShine1 = false;
		karmaShine2 = false;
		karmaShine3 = false;
		NGUITools.SetActive(refs.karmaNeon, false);
		SetKarma();
	}

	/// <summary>
	/// Redraws the karma bar from the current table's fill, clamped to 100. Only one of four fill
	/// sprites carries the amount, chosen by which threshold band the karma is in. The scale caps
	/// at 0.9, so 50 karma gives 0.45 and 100 gives 0.9. From minKarma upward the button is enabled
	/// and the icon switches to its active sprite.
	/// </summary>
	public static void UpdateKarmaFill(bool useFx = true)
	{
		DisableKarmaBtn();
		karmaFill0.fillAmount = 0f;
		karmaFill1.fillAmount = 0f;
		karmaFill2.fillAmount = 0f;
		karmaFill3.fillAmount = 0f;
		float karma = Mathf.Min(100f, cTableCurrentKarmas.GetKarmaFillForCurrentTable());
		float barFill = karma / 100f * 0.9f;
		if (karma < gEconomy.generalSettings.minKarma)
		{
			karmaFill0.fillAmount = barFill;
		}
		else if (karma < gEconomy.generalSettings.midKarma)
		{
			karmaFill1.fillAmount = barFill;
		}
		else if (karma < gEconomy.generalSettings.maxKarma)
		{
			karmaFill2.fillAmount = barFill;
		}
		else
		{
			karmaFill3.fillAmount = barFill;
		}
		int karmaTypeForCurrentTable = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();
		// Each active type except the cannon clears the cannon flares. The cannon keeps them so
		// UpdateFlares can show its tier.
		if (karma >= gEconomy.generalSettings.minKarma)
		{
			EnableKarmaBtn();
			if (karmaTypeForCurrentTable == cKarma.COIN_SHIELD)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "shield";
			}
			else if (karmaTypeForCurrentTable == cKarma.COIN_CANNON)
			{
				refs.type_img.spriteName = "canon";
			}
			else if (karmaTypeForCurrentTable == cKarma.MEGA_DOZER)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "mega_dozer";
			}
			else if (karmaTypeForCurrentTable == cKarma.TORNADO)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "tornado";
			}
			else if (karmaTypeForCurrentTable == cKarma.DOZER_WALL)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "jungle_fence_active";
			}
			else if (karmaTypeForCurrentTable == cKarma.MONKEY_DRUM)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "monkey_drums_active";
			}
			else if (karmaTypeForCurrentTable == cKarma.MONKEY_MEGA_DOZER)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "mega_dozer_active";
			}
			else if (karmaTypeForCurrentTable == cKarma.PHARAOH_MAGIC)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "pigme_active";
			}
			else if (karmaTypeForCurrentTable == cKarma.SANDSTORM)
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "spirit_call_active";
			}
			else
			{
				cTableCannon.DisableAllFlares();
				refs.type_img.spriteName = "quake";
			}
		}
		else if (karmaTypeForCurrentTable == cKarma.COIN_SHIELD)
		{
			refs.type_img.spriteName = "shield_deactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.COIN_CANNON)
		{
			refs.type_img.spriteName = "canon_deactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.MEGA_DOZER)
		{
			refs.type_img.spriteName = "mega_dozer_deactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.TORNADO)
		{
			refs.type_img.spriteName = "tornado_deactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.COIN_QUAKE)
		{
			refs.type_img.spriteName = "quake_deactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.DOZER_WALL)
		{
			refs.type_img.spriteName = "jungle_fence_inactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.MONKEY_DRUM)
		{
			refs.type_img.spriteName = "monkey_drums_inactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.MONKEY_MEGA_DOZER)
		{
			refs.type_img.spriteName = "mega_dozer_inactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.PHARAOH_MAGIC)
		{
			refs.type_img.spriteName = "pigme_inactive";
		}
		else if (karmaTypeForCurrentTable == cKarma.SANDSTORM)
		{
			refs.type_img.spriteName = "spirit_call_inactive";
		}
		// Only the highest newly reached tier is flagged per call. If karma jumps from 0 past
		// midKarma, tier 2 fires and karmaShine1 stays false, so the next call at the same fill
		// fires tier 1 and its shine.
		bool reachedNewTier = false;
		int reachedTier = 0;
		if (karma >= gEconomy.generalSettings.maxKarma && !karmaShine3)
		{
			reachedNewTier = true;
			karmaShine3 = true;
			reachedTier = 3;
			cAudio.PlaySound(cAudio.Sound.karmaUp);
			refs.karmaNeon.SetActive(true);
		}
		else if (karma >= gEconomy.generalSettings.midKarma && !karmaShine2)
		{
			reachedNewTier = true;
			karmaShine2 = true;
			reachedTier = 2;
		}
		else if (karma >= gEconomy.generalSettings.minKarma && !karmaShine1)
		{
			reachedNewTier = true;
			karmaShine1 = true;
			reachedTier = 1;
		}
		if (reachedNewTier)
		{
			NGUITools.AddChild(refs.karmaBtn, inactiveReferences.pfx_karmaShine);
			if (cTableCurrentKarmas.GetKarmaTypeForCurrentTable() == cKarma.COIN_CANNON)
			{
				cTableCannon.UpdateFlares(reachedTier);
			}
		}
		// Runs on every call while the jungle table's pharaoh magic karma is at or above minKarma,
		// not only when a tier is first reached.
		if (cTable.IsJungleTable() && karma >= gEconomy.generalSettings.minKarma && cTableCurrentKarmas.GetKarmaTypeForTable(1) == cKarma.PHARAOH_MAGIC)
		{
			PigmeUmbrella.ActivatePigmeUmbrella();
		}
		// The collect sound and blink are skipped when useFx is false or when the max tier was
		// just reached, since that tier plays its own sound.
		if (reachedTier < 3 && useFx)
		{
			cAudio.PlaySound(cAudio.Sound.karmaCollect);
			refs.karmaBlink.StartAlpha();
		}
	}

	public static void DisableKarmaBtn()
	{
		NGUITools.SetActive(refs.disabled_state, true);
		NGUITools.SetActive(refs.karmaBtn, false);
	}

	public static void EnableKarmaBtn(GameObject btn = null)
	{
		NGUITools.SetActive(refs.disabled_state, false);
		NGUITools.SetActive(refs.karmaBtn, true);
	}

	public static void UpdateCoinScore()
	{
		refs.score.text = cMasterPrefs.Instance.CoinScore.ToString();
		UpdateQuestBtnCounter();
	}

	/// <summary>
	/// Treats amount as a percentage of the bar. Integer division truncates the coin count, so
	/// amount 33 at rate 10 gives 3 coins and a fill of 0.3, while amount 50 at rate 200 gives 100
	/// coins and a fill of 0.5.
	/// </summary>
	public static void UpdatePrizeDropperBarSantaCollect(int amount)
	{
		int prizeDropRate = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
		cMasterPrefs.Instance.PrizeDropperCoins = amount * prizeDropRate / 100;
		refs.prizeDropperFill.fillAmount = 1f / prizeDropRate * cMasterPrefs.Instance.PrizeDropperCoins;
	}

	/// <summary>
	/// Fill is the stored coins divided by the current level's drop rate. A default user is seeded
	/// at 80 percent, which at rate 200 is 160 coins and a fill of 0.8, enough to light the glow.
	/// At a fill of 1 or more, the coins are reset, the next prize is shown and a prize is spawned.
	/// </summary>
	public static void UpdatePrizeDropperBar()
	{
		int prizeDropRate = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
		if (cPlayerPrefs.IsDefaultUser)
		{
			cMasterPrefs.Instance.PrizeDropperCoins = 80 * prizeDropRate / 100;
			cPlayerPrefs.IsDefaultUser = false;
		}
		float fill = 1f / prizeDropRate * cMasterPrefs.Instance.PrizeDropperCoins;
		refs.prizeDropperFill.fillAmount = fill;
		NGUITools.SetActive(refs.prizeBarGlow, fill >= 0.8f);
		cMasterPrefs.Instance.SetHudPrizeVisible(cMasterPrefs.Instance.TableId, val: true);
		if (cMasterPrefs.Instance.GetHudPrizeVisible(cMasterPrefs.Instance.TableId))
		{
			ShowNextPrizeOnFillBar2D();
		}
		else
		{
			HideNextPrizeOnFillBar2D();
		}
		if (fill >= 1f)
		{
			cData.ResetPrizeDroperCoins();
			ShowNextPrizeOnFillBar2D();
			ResetPrizeBar();
		}
	}

	public static void ShowGlowOnPrizeChange()
	{
		NGUITools.SetActive(refs.prizeBarGlow, true);
	}

	private static void HideNextPrizeOnFillBar2D()
	{
		alreadyShowingNextPrize = false;
	}

	/// <summary>
	/// Swaps the gift box for a 2D sprite of the next bar prize, named from the table, prize id and
	/// colour.
	/// </summary>
	public static void ShowNextPrizeOnFillBar2D()
	{
		refs.giftBox.SetActive(false);
		refs.nextPrize2D.SetActive(true);
		mNextPrize nextPrize = cNextBarPrize.GetNextPrize();
		string prizeSpriteName = cQuestCard.GetPrizeSpriteName(cMasterPrefs.Instance.TableId, nextPrize.prizeId, nextPrize.prizeColor);
		refs.nextPrize2D.GetComponent<UISprite>().spriteName = prizeSpriteName;
		refs.nextPrize2D.GetComponent<UISprite>().MakePixelPerfect();
		alreadyShowingNextPrize = true;
	}

	private static void SetLayerRecursively(GameObject go, int layerNumber)
	{
		// GetComponentsInChildren includes the object's own transform and, with includeInactive,
		// hidden children too.
		foreach (Transform transform in go.GetComponentsInChildren<Transform>(includeInactive: true))
		{
			transform.gameObject.layer = layerNumber;
		}
	}

	/// <summary>
	/// Only the visuals are reset and a prize is spawned. The stored coin count is reset by the
	/// caller, as UpdatePrizeDropperBar does before calling this.
	/// </summary>
	public static void ResetPrizeBar()
	{
		NGUITools.SetActive(refs.prizeBarGlow, false);
		refs.prizeDropperFill.fillAmount = 0f;
		cSpawner.SpawnPrize();
	}

	/// <summary>
	/// Converts the bar's visible fraction back to coins at the current level's rate, keeping the
	/// bar's look across a rate change. A fill of 0.5 at rate 200 stores 100, and the cast
	/// truncates any fraction.
	/// </summary>
	public static void AdjustPrizeCoins()
	{
		int prizeDropRate = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
		cMasterPrefs.Instance.PrizeDropperCoins = (int)(refs.prizeDropperFill.fillAmount * prizeDropRate);
	}

	private static void setSaleState()
	{
		if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
		{
			DisableMenuBanners();
		}
	}

	private static void DisableMenuBanners()
	{
	}

	/// <summary>
	/// Runs only once, guarded by gSimulation.taphereShown. The tap hint is shown only on the
	/// jungle table and only below level 3.
	/// </summary>
	public static void EnableTapHere()
	{
		if (!gSimulation.taphereShown)
		{
			gSimulation.taphereShown = true;
			if (cTable.IsJungleTable())
			{
				NGUITools.SetActiveSelf(refs.tapHere, cMasterPrefs.Instance.Level < 3);
			}
		}
	}

	public static void DisableTapHere()
	{
		if (cTable.IsJungleTable() && refs.tapHere != null)
		{
			NGUITools.SetActiveSelf(refs.tapHere, false);
		}
	}

	/// <summary>
	/// The count badge is hidden when no instant karma potions are left.
	/// </summary>
	public static void EnablePotionBtn()
	{
		NGUITools.SetActive(refs.karmaPotionBtn, true);
		if (cMasterPrefs.Instance.InstantKarmaCount == 0)
		{
			NGUITools.SetActive(refs.karmaPotionBtnCount, false);
		}
		else
		{
			NGUITools.SetActive(refs.karmaPotionBtnCount, true);
		}
	}

	/// <summary>
	/// Guarded against null references. It always activates the count badge, including at zero, and
	/// writes the same count to both labels.
	/// </summary>
	public static void UpdatePotionCount()
	{
		if (!(refs == null) && !(refs.karmaPotionBtnCount == null))
		{
			NGUITools.SetActive(refs.karmaPotionBtnCount, true);
			refs.karmaPotionBtnCount.GetComponent<UILabel>().text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
			refs.karmaPotionCount.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		}
	}

	/// <summary>
	/// True when any table power-up check reports active. The || chain stops at the first one that
	/// does.
	/// </summary>
	public static bool isPowerUpActive()
	{
		if (cTable.isPortalActive() || cTable.isQuakeOn() || cTable.isShieldActive() || cTable.isTornadoActive() || cTable.isMegaDozerActive() || cTable.isCannonActive() || cTable.isCoinQuakeEgyptOn() || cTable.isPigmyAmbushActive() || cTable.isMonkeyMegaDozerActive() || cTable.isSpiritCallActive() || cTable.isJungleFenceActive())
		{
			Debug.Log("True");
			return true;
		}
		return false;
	}

	/// <summary>
	/// Runs on refs as a coroutine. It shows the box for flyingBoxVisibleTime seconds, hides it,
	/// waits one second to cover the one-second fade, then deactivates the box.
	/// </summary>
	private static System.Collections.IEnumerator AnimateFlyingBox()
	{
		ShowFlyingBox();
		yield return new WaitForSeconds(flyingBoxVisibleTime);
		HideFlyingBox();
		yield return new WaitForSeconds(1f);
		NGUITools.SetActive(refs.flyingBox, false);
	}

	/// <summary>
	/// The box appears only when a video ad is available. Otherwise the flag stays false and the
	/// later hide does nothing but clear it. The collider is enabled so the box can be tapped while
	/// it fades in over one second.
	/// </summary>
	private static void ShowFlyingBox()
	{
		DisableTweenPosition();
		if (cAdsManager.Instance.isVideoAdsAvailable())
		{
			NGUITools.SetActive(refs.flyingBox, true);
			refs.flyingBox.GetComponent<BoxCollider>().enabled = true;
			TweenAlpha fadeTween = refs.flyingBox.GetComponent<TweenAlpha>();
			fadeTween.Reset();
			fadeTween.from = 0f;
			fadeTween.to = 1f;
			fadeTween.duration = 1f;
			fadeTween.Play(true);
			isFlyingBoxVisible = true;
			cAudio.PlaySound(cAudio.Sound.fairySpawn);
		}
	}

	/// <summary>
	/// Clears isFlyingBoxVisible in every case, which lets Tick resume counting toward the next
	/// box.
	/// </summary>
	public static void HideFlyingBox()
	{
		if (isFlyingBoxVisible)
		{
			NGUITools.SetActive(refs.flyingBox, false);
			TweenAlpha fadeTween = refs.flyingBox.GetComponent<TweenAlpha>();
			fadeTween.Reset();
			fadeTween.from = 1f;
			fadeTween.to = 0f;
			fadeTween.duration = 1f;
			fadeTween.Play(true);
			refs.flyingBox.GetComponent<BoxCollider>().enabled = false;
		}
		isFlyingBoxVisible = false;
	}

	/// <summary>
	/// Main menu only. The badge shows how many quest cells are ready to unlock, and the quest
	/// arrow appears when exactly one is ready and its tutorial step is due.
	/// </summary>
	public static void UpdateQuestBtnCounter()
	{
		if (cUI.activeId != cUI.UI.mainMenu || refs == null)
		{
			return;
		}
		int readyToUnlockQuestCellsOfCurrentQuest = cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest();
		int readyToUnlockQuestCellsOfCurrentQuest2 = cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest();
		if (readyToUnlockQuestCellsOfCurrentQuest > 0)
		{
			refs.questCounterParent.SetActive(true);
			refs.questCounterLabel.text = readyToUnlockQuestCellsOfCurrentQuest.ToString();
			if (readyToUnlockQuestCellsOfCurrentQuest2 == 1 && cTutorialData.ShouldShowTutorial(TutorialSteps.tStepSecondQuestComplete))
			{
				NGUITools.SetActive(refs.tutorialArrowQuests, true);
			}
		}
		else
		{
			refs.questCounterParent.SetActive(false);
		}
	}

	public static void UpdateSpinTokenOnHud()
	{
		// The spin token badge is visible only while the player holds at least one token.
		if (cUI.activeId == cUI.UI.mainMenu && !(refs == null))
		{
			if (cMasterPrefs.Instance.SpinTokens > 0)
			{
				refs.SpinTokenCounter.SetActive(true);
			}
			else
			{
				refs.SpinTokenCounter.SetActive(false);
			}
		}
	}

	public static void CheckDevelopmentBuild(bool isDevelopmentBuild)
	{
		if (isDevelopmentBuild)
		{
			NGUITools.SetActive(refs.devBtnEditor, true);
			NGUITools.SetActive(refs.devBtnSpawner, true);
		}
		else
		{
			NGUITools.SetActive(refs.devBtnEditor, false);
			NGUITools.SetActive(refs.devBtnSpawner, false);
		}
	}

	/// <summary>
	/// Adds three starting prizes through cPrizeData and sets the tutorial prize as the next one on
	/// the bar.
	/// </summary>
	private static void GivePrizesOnFirstPlay()
	{
		cPrizeData.AddPrize(1, 6, 0);
		cPrizeData.AddPrize(1, 3, 1);
		cPrizeData.AddPrize(1, 1, 2);
		cNextBarPrize.SetNextPrize(gConstants.TUTORIAL_PRIZE_ID, gConstants.TUTORIAL_PRIZE_COLOR);
	}

	public static void EnableTweenPosition()
	{
		refs.flyingBoxImage.GetComponent<TweenPosition>().enabled = true;
	}

	/// <summary>
	/// ShowFlyingBox calls this before fading in, so the image stays still until
	/// EnableTweenPosition runs.
	/// </summary>
	public static void DisableTweenPosition()
	{
		refs.flyingBoxImage.GetComponent<TweenPosition>().enabled = false;
	}
}

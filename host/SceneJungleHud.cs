// The table scene's HUD, menu and dialogs: each button on the object that the game's code shows, hides
// or disables, and each dialog's buttons in the dialog. Blockers and dialog backgrounds take taps.
using UnityEngine;

public static partial class SceneTable
{
	static void BuildJungleHud()
	{
		pUIMainHudReferences hud = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
		// What the HUD starts without: OnOpen switches these off and the code shows them when due.
		hud.defaultDeactivationList.AddRange(new[] { hud.tutorialArrow, hud.tutorialArrowMenu, hud.tutorialArrowKarma, hud.tutorialArrowQuests,
			hud.tutorialArrowHudSpin, hud.tutorialArrowMainMenuSpin, hud.devBtnEditor, hud.devBtnSpawner, hud.flyingBox });
		Button<eMenuClick>(hud, "btnMenu");
		hud.karmaBtn.AddComponent<eKarmaClicked>();
		hud.karmaPotionBtn.AddComponent<eHudInstantKarmaClick>();
		hud.nextPrizeAnchor.AddComponent<eChangePrize>();
		Nest(hud, "starterPackBtn", "starterPackTimer");
		hud.starterPackBtn.AddComponent<eBuyStarterPackOffer>();
		hud.specialOfferBtn.AddComponent<eBuySpecialSaleOffer>();
		eWatchVideoClick video = hud.videoAdBtn.AddComponent<eWatchVideoClick>();
		video.rewardType = RewardType.Coins;
		video.placement = AdPlacement.HUD;
		hud.flyingBox.AddComponent<BoxCollider>();
		hud.flyingBox.AddComponent<eFlyingBoxClick>();
		hud.ZombieWarning.AddComponent<eZombieWarningClicked>();
		hud.devBtnEditor.AddComponent<eEditorClick>();
		hud.devBtnSpawner.AddComponent<eSpawnerClick>();

		pUIHudDialogReferences dialogs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		Blocker(dialogs.dialogBlocker);
		Blocker(dialogs.instantKarmaDlgBlocker);
		foreach (string dialog in new[] { "dlgLevelUpGroup", "dlgZombieGroup", "welcomeDialogGroup", "updateDialogGroup", "needPotionDlgGroup",
			"leaderboardDlgGroup", "hallOfFameLoginDlgGroup", "exitGameDlgGroup", "fbRetriveDlgGroup", "instantKarmaPowerLockedDialogGroup",
			"changeUpcomingPrizeDlg", "FeedbackDlg", "AdsConfirmationDlg", "starterPackSaleOffer" })
			Button<eHudDialogOk>(dialogs, "btnOk", dialog);
		Nest(dialogs, "menuDlgGroup", "retrieveBtn");
		dialogs.fbDlgOKBtn.AddComponent<eHudDialogOk>();
		foreach (string dialog in new[] { "dlgNeedCoinsGroup", "updateDialogGroup", "needPotionDlgGroup", "hallOfFameLoginDlgGroup", "exitGameDlgGroup",
			"fbRetriveDlgGroup", "changeUpcomingPrizeDlg", "FeedbackDlg", "AdsConfirmationDlg", "starterPackSaleOffer" })
			Button<eHudDialogCancel>(dialogs, "btnCancel", dialog);
		dialogs.dlgNeedCoinsGroup.AddComponent<eNeedCoinDialog>();
		Button<eBuyBundle>(dialogs, "btnBuy", "starterPackSaleOffer").type = BundleType.sBundle;
		dialogs.RateUsDlg.AddComponent<eRateUs>();
		Button<eShowAdsOnFairyClick>(dialogs, "btnVideo", "AdsConfirmationDlg");

		// The instant karma dialog: a button for each of the table's five powers, the potion shop and the close.
		Nest(dialogs, "instantKarmaDialogGroup", "instantKarmaBuyBtn");
		string[] powers = { "instantCoinQuakeBtn", "instantKarmaCannonBtn", "instantKarmaDozerBtn", "instantKarmaShieldBtn", "instantTornadoBtn" };
		for (int i = 0; i < powers.Length; i++) Part(dialogs, powers[i]).AddComponent<eInstantKarmaClick>().karmaType = cKarma.MONKEY_DRUM + i;
		dialogs.instantKarmaBuyBtn.AddComponent<eHudDialogBuyPotionsClick>();
		Button<eInstandKarmaCloseClick>(dialogs, "btnClose", "instantKarmaDialogGroup").dialogGrpoup = dialogs.instantKarmaDialogGroup;

		// Offers that open beside the queue, with their own close.
		Blocker(dialogs.specialOfferDlgGroup);
		Button<eSpecialOfferCloseClick>(dialogs, "btnClose", "specialOfferDlgGroup").dialogGrpoup = dialogs.specialOfferDlgGroup;
		Blocker(dialogs.EventSaleOffer);
		dialogs.EventSaleOffer.AddComponent<cEventSaleBuilder>();
		Button<eHudBuyEventClick>(dialogs, "btnBuy", "EventSaleOffer");
		Button<eEventSaleCloseClicked>(dialogs, "btnClose", "EventSaleOffer");
		foreach (GameObject hidden in new[] { dialogs.instantKarmaDlgBlocker, dialogs.specialOfferDlgGroup, dialogs.EventSaleOffer, dialogs.specialSaleOffer,
			dialogs.bumperSaleOffer })
			hidden.SetActive(false);

		BuildJungleMenu(dialogs);
	}

	/// <summary>The menu, a dialog of the table: the screens' buttons, the profile, Facebook and the banners.</summary>
	static void BuildJungleMenu(pUIHudDialogReferences dialogs)
	{
		Blocker(dialogs.menuDlgGroup);
		pMenuRefs menu = dialogs.MenuRefs;
		Button<eMenuCloseClick>(menu, "btnClose").dialogGrpoup = dialogs.menuDlgGroup;
		Button<eProfileQuestClick>(menu, "tabQuests");
		Button<ePrizeCabinetClick>(menu, "tabPrizes");
		Button<eLabClick>(menu, "tabLab");
		Button<eShopClick>(menu, "tabShop");
		menu.spinStrip.AddComponent<eSpinClick>();
		Button<eSlotMachineClick>(menu, "btnSlot");
		Button<eOptionsClick>(menu, "btnOptions");
		Button<eHallOfFamePick>(menu, "btnLeaderboards").clickType = eHallOfFamePick.ClickType.Leaderboards;
		Button<eHallOfFamePick>(menu, "btnAchievements").clickType = eHallOfFamePick.ClickType.Achievements;
		Button<eProfileClick>(menu, "btnProfile");
		Button<eCloseProfile>(menu, "btnClose", "userProfile");
		menu.userProfile.SetActive(false);
		menu.fbConnectbtn.AddComponent<eFBConnect>();
		dialogs.retrieveBtn.AddComponent<eRetriveFBState>();
		menu.linkWithFbBanner.AddComponent<eFBConnect>();
		menu.likeOnFbBanner.AddComponent<eLikeFb>();
		menu.videoTutorialBanner.AddComponent<eTutorialClick>();
		menu.unlockCellsReadyBanner.AddComponent<eProfileQuestClick>();
		menu.upgradesReadyBanner.AddComponent<eLabClick>().isBanner = true;
		menu.defaultBannerCoins.AddComponent<eMoreCoinsRedirect>();
	}

	/// <summary>A button: a new object under the references' object (or under its named part) with the behaviour.</summary>
	static T Button<T>(Component refs, string name, string under = null) where T : Component
	{
		return Engine.Placeholder(name, (under == null ? refs.gameObject : Part(refs, under)).transform).AddComponent<T>();
	}

	/// <summary>A full-screen blocker or dialog background: while it shows, it takes the player's taps.</summary>
	static void Blocker(GameObject go)
	{
		go.layer = Program.UILayer;
		go.AddComponent<BoxCollider>();
	}
}

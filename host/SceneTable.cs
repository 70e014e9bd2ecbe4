// The host's scene table. Scenes are not written here: each scene is the list of its root objects and
// the behaviours on them, as the game's code finds them. Every object is a blank placeholder (see the
// engine stand-in); only what the code needs beyond that (prefab names and tags, colliders, kept
// objects) is set here.
// Each scene is a method Build<SceneName>; scenes other than the boot scenes and the table are in
// files of their own (host/Scene*.cs).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	public static void Install()
	{
		Engine.SceneNames.Add("StartScene");
		Engine.SceneNames.AddRange(Enum.GetNames(typeof(Scenes)));
		Engine.SceneBuilder = name =>
		{
			MethodInfo build = typeof(SceneTable).GetMethod("Build" + name, BindingFlags.Static | BindingFlags.NonPublic);
			if (build != null) build.Invoke(null, null);
			else Debug.LogError("The scene table has no scene " + name);
		};
	}

	static void BuildStartScene()
	{
		Add<StartScene>("StartScene");
	}

	static T Add<T>(string name) where T : Component
	{
		return Engine.Placeholder(name).AddComponent<T>();
	}

	/// <summary>
	/// Puts the named fields' objects under the group's object, as the scene nests a dialog's parts,
	/// so they show only while the group is active.
	/// </summary>
	static void Nest(Component refs, string group, params string[] parts)
	{
		Transform parent = Part(refs, group).transform;
		foreach (string part in parts) Part(refs, part).transform.parent = parent;
	}

	static GameObject Part(Component refs, string field)
	{
		object value = refs.GetType().GetField(field).GetValue(refs);
		return value as GameObject ?? ((Component)value).gameObject;
	}

	/// <summary>A scene's screen helper with its references object as a child, as screens find theirs.</summary>
	static TRefs Screen<THelper, TRefs>(string refsName) where THelper : Component where TRefs : Component
	{
		GameObject helper = Engine.Placeholder(typeof(THelper).Name);
		TRefs refs = Engine.Placeholder(refsName, helper.transform).AddComponent<TRefs>();
		helper.AddComponent<THelper>();
		return refs;
	}

	/// <summary>An object that survives scene loads, as the boot scenes mark theirs.</summary>
	static T Kept<T>(string name) where T : Component
	{
		T c = Add<T>(name);
		UnityEngine.Object.DontDestroyOnLoad(c.gameObject);
		return c;
	}

	static void BuildSceneLoading()
	{
		Add<cMasterPrefs>("MasterPrefs");
		AppstateHelper permanent = Add<AppstateHelper>("permanentUI");
		Nest(permanent, "crashDialogue", "crashLabel");
		Nest(permanent, "purchaseDlgGroup", "purchaseTxtError", "purchaseTxtInternet", "purchaseTxtSettings", "purchaseTxtLoginGoogle");
		Engine.Placeholder("btnOk", permanent.internetAvailableDlgGroup.transform).AddComponent<eInternetAvailableDlg>();
		eFreeShopDlgClose freeShopClose = Engine.Placeholder("btnOk", permanent.FreeShopAdsNotAvailableDlgGrp.transform).AddComponent<eFreeShopDlgClose>();
		freeShopClose.freeShopDlg = permanent.FreeShopAdsNotAvailableDlgGrp;
		freeShopClose.FreeShopBlocker = permanent.freeShopDlgBlocker;
		Kept<pAudioReferences>("AudioReferences").gameObject.AddComponent<AudioSource>();
		Kept<cGameServiceGoogle>("GameServices");
		Add<cFBStateManager>("FBStateManager");
		Kept<cAdsManager>("AdsManager");
		Add<RewardController>("RewardController");
		Kept<SceneSwitchHandler>("SceneSwitchHandler");
		Kept<eEconomyUpdate>("EconomyUpdate");
		Kept<cSaleSettings>("SaleSettings");
		Kept<CommonSettingsService>("CommonSettings");
		Kept<GCMManager>("GCMManager");
		Add<eLoadingSceneHelper>("LoadingSceneHelper");
	}

	static void BuildSceneJungle()
	{
		pInactiveReferences refs = Add<pInactiveReferences>("InactiveReferences");
		Prefab(refs.coinSmall, "Basic", "smallCoin");
		Prefab(refs.coinTypeBonus, "Bonus", "bonusCoin");
		Prefab(refs.coinTypeXP, "XP", "xpCoin");
		Prefab(refs.coinTypeMagnet, "Magnet", "magnetCoin");
		Prefab(refs.coinTypeKarma, "Karma", "karmaCoin");
		Prefab(refs.coinTypeBlitz, "Blitz", "blitzCoin");
		Prefab(refs.coinTypeComet, "Comet", "cometCoin");
		Prefab(refs.coinTypeSidePortal, "Portal", "portalCoin");
		Prefab(refs.coinTypePrize, "Prize", "prizeCoin");
		Prefab(refs.coinTypePremium, "Premium", "premiumCoin");
		Prefab(refs.coinTypeJoker, "Jester", "jokerCoin");
		Prefab(refs.coinTypeBurnt, "Burnt", "burntCoin");
		Prefab(refs.coin25, "coins_25", "coin25");
		Prefab(refs.potion, "potion", "potion");
		Prefab(refs.spinToken, "SpinToken", "spinToken");
		Prefab(refs.PrizeBox, "PrizeBox", "prizeBox");
		Engine.Placeholder("box", refs.PrizeBox.transform).AddComponent<MeshCollider>();
		TweenScale shrink = refs.PrizeBox.AddComponent<TweenScale>();
		shrink.enabled = false;
		shrink.eventReceiver = refs.PrizeBox;
		shrink.callWhenFinished = "TweenFinish";
		refs.PrizeBox.AddComponent<eGiftBoxAnimation>();
		string[] prizes = { "candy", "puppy", "boomBox", "chocolates", "penguin", "clock", "panda", "car", "monkey", "jester" };
		List<GameObject>[] lists = { refs.prizeOne, refs.prizeTwo, refs.prizeThree, refs.prizeFour, refs.prizeFive,
			refs.prizeSix, refs.prizeSeven, refs.prizeEight, refs.prizeNine, refs.prizeTen };
		for (int id = 1; id <= 10; id++)
			for (int color = 0; color < 3; color++)
			{
				GameObject prize = Engine.Placeholder(id + "_" + prizes[id - 1] + "_" + (char)('a' + color), refs.transform);
				prize.tag = "prize";
				pOriginalPrizeState state = prize.AddComponent<pOriginalPrizeState>();
				state.id = id;
				state.color = color;
				lists[id - 1].Add(prize);
			}
		refs.collectZone.AddComponent<eObjectCollected>();
		refs.portalCollectZone.AddComponent<ePortalCoinCollected>();
		refs.portalCollectZone.SetActive(false);
		refs.deadZone.AddComponent<eObjectGuttered>();

		GameObject dropZone = Engine.Placeholder("DropZone");
		dropZone.tag = "dropZonePlate";
		dropZone.layer = 10;
		dropZone.transform.position = new Vector3(-2.8f, 0f, -1.5f);
		dropZone.transform.localScale = new Vector3(6f, 0.2f, 6f);
		dropZone.AddComponent<BoxCollider>();
		Add<cInput>("Input");

		Add<pUIMainHudReferences>("UIMainHudReferences");
		pUIHudDialogReferences dialogs = Add<pUIHudDialogReferences>("UIHudDialogReferences");
		Nest(dialogs, "dlgLevelUpGroup", "lblLevel", "offlineRegen", "regenMax", "reward1Potion", "reward1Coin", "reward1Token", "reward1Chip",
			"reward2Potion", "reward2Coin", "reward2Token", "reward2Chip");
		Nest(dialogs, "dlgNeedCoinsGroup", "needCoinsDlgController");
		Nest(dialogs, "welcomeDialogGroup", "earnedCoins", "level", "currentCoins", "xpToNextLevel", "regenLimit", "bucksWelcomeBack",
			"goldbarsWelcomeBack", "spin_reward", "spin_no_reward", "spinCountLbl", "eventAward");
		Nest(dialogs, "starterPackSaleOffer", "starterPackTimer");
		Nest(dialogs, "instantKarmaDialogGroup", "tornadoLockBtn", "tornadoUnLockBtn", "instantKarmaCount", "freeInstantKarmaCount",
			"instantKarmaFreeTries", "instantKarmaCannonBtn", "instantKarmaShieldBtn", "instantCoinQuakeBtn", "instantTornadoBtn",
			"instantKarmaDozerBtn", "instantKarmaBuyBtn", "instantKarmaDlgCount");
		Nest(dialogs, "menuDlgGroup", "MenuRefs");
		Nest(dialogs, "fbRetriveDlgGroup", "fbRetriveLevel");
		Nest(dialogs, "fbLoadinglgGroup", "fbError", "fbErrorTitle", "fbDlgOKBtn", "fbDlgLoadingAnim");
		Add<eventsRefs>("EventsRefs");
		Add<pFireworksReferences>("FireworksReferences");
		Add<cTableFence>("TableFence");
		BuildJunglePowersAndEvents();
		Engine.Placeholder("MainGameCamera");
		Add<eMainSceneHelper>("MainSceneHelper");
	}

	/// <summary>A prefab is an object of the scene's references; its name is what the save records.</summary>
	static void Prefab(GameObject prefab, string name, string tag)
	{
		prefab.name = name;
		prefab.tag = tag;
	}
}

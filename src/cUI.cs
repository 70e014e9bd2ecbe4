using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The screen router. Each screen is a scene whose helper opens it; leaving the table saves it, and
/// closing a screen opened with a redirect returns to that screen instead of the table.
/// </summary>
public static class cUI
{
	public enum UI { none, mainMenu, coinLab, grandWheel, options, outOfCoins, playerEditor, potion, prizeCabinet, quest, questCard, shop, slotMachine, spawner }

	public static UI activeId;
	public static bool openingUI;
	public static UI redirectOnCloseUI;
	public static pUICommonReferences refs;
	public static UI sender;

	public static void Initialize()
	{
		refs = GameObject.Find("UICommonReferences").GetComponent<pUICommonReferences>();
	}

	public static void SetUI(UI id)
	{
		if (id == UI.mainMenu && redirectOnCloseUI != UI.none && redirectOnCloseUI != UI.mainMenu)
		{
			id = redirectOnCloseUI;
			redirectOnCloseUI = UI.none;
		}

		cLoadingView.Show();
		cMasterPrefs.Instance.CopyTableItemsToPrefsData();
		CloseActiveScreen();
		// The menu is a dialog of the table, so it is gone with the table.
		gSimulation.isMenuOpened = false;
		activeId = id;
		Application.LoadLevel(SceneOf(id).ToString());
	}

	/// <summary>
	/// Reloads the table even when it is already the open screen, e.g. after the saved state was
	/// replaced.
	/// </summary>
	public static void ForceLoadMainScene()
	{
		cLoadingView.Show();
		CloseActiveScreen();
		activeId = UI.mainMenu;
		Application.LoadLevel(Scenes.SceneJungle.ToString());
	}

	public static void DeactivateList(List<GameObject> list)
	{
		foreach (GameObject go in list)
		{
			NGUITools.SetActive(go, false);
		}
	}

	private static void CloseActiveScreen()
	{
		switch (activeId)
		{
			case UI.shop: cShop.OnClose(); break;
			case UI.coinLab: cCoinLab.OnClose(); break;
			case UI.prizeCabinet: cPrizeCabinet.OnClose(); break;
			case UI.quest: cQuest.OnClose(); break;
			case UI.slotMachine: cSlot.OnClose(); break;
		}
	}

	private static Scenes SceneOf(UI id)
	{
		switch (id)
		{
			case UI.shop: return Scenes.SceneShop;
			case UI.coinLab: return Scenes.SceneCoinLab;
			case UI.grandWheel: return Scenes.SceneWheel;
			case UI.options: return Scenes.SceneOptions;
			case UI.prizeCabinet: return Scenes.ScenePrizes;
			case UI.quest: return Scenes.SceneQuest;
			case UI.slotMachine: return Scenes.SceneSlot;
			case UI.playerEditor: return Scenes.ScenePlayerEditor;
			case UI.spawner: return Scenes.SceneSpawner;
			default: return Scenes.SceneJungle;
		}
	}
}

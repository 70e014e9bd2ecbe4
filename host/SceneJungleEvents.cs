// The table scene's karma powers and seasonal events: the parts their code finds in the scene.
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// Finds the table's reference objects by name, so it must run after BuildSceneJungle has added
	/// them; BuildSceneJungle calls it after adding EventsRefs and before BuildJungleHud.
	/// </summary>
	static void BuildJunglePowersAndEvents()
	{
		pInactiveReferences refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		Engine.Placeholder("pfx_tornado", refs.tornado.transform).AddComponent<eTornado>();

		eventsRefs events = GameObject.Find("EventsRefs").GetComponent<eventsRefs>();
		events.eventTablePrizes = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			// Each index is cast to EventType, and the enum's name gives the object's name, so
			// index 0 becomes its first member's name plus Prize; an index with no member gives a
			// name made of the number instead.
			events.eventTablePrizes[i] = Engine.Placeholder((cEventsManager.EventType)i + "Prize", events.transform);
			// Each prize holds a child tagged with kTagEvent, for code that looks up event prizes
			// by tag.
			Engine.Placeholder("EventPrize", events.eventTablePrizes[i].transform).tag = cEventsManager.kTagEvent;
		}
		events.referanceAtleses = new UIAtlas[3];
		for (int i = 0; i < 3; i++) events.referanceAtleses[i] = Engine.Placeholder("EventAtlas" + i, events.transform).AddComponent<UIAtlas>();

		pUIMainHudReferences hud = GameObject.Find("UIMainHudReferences").GetComponent<pUIMainHudReferences>();
		Engine.Placeholder("EventIcon", hud.freeCupidBtn.transform);
		hud.freeCupidBtn.AddComponent<eSpawnEventReward>();

		// The dialogs are inactive in the scene; their behaviours wake when they open.
		pUIHudDialogReferences dialogs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		// These dialogs are switched off before their behaviours are added.
		foreach (GameObject dialog in new[] { dialogs.GrantAWishEventRewardDlg, dialogs.BreakEggsEventRewardsDlg, dialogs.HiddenBoxAndPrizesDlg, dialogs.eventWelcomeDlg })
			dialog.SetActive(false);
		dialogs.GrantAWishEventRewardDlg.AddComponent<cGrantAWish>();
		Engine.Placeholder("EventRewardBankDlg", dialogs.BreakEggsEventRewardsDlg.transform).AddComponent<cEventRewardBankDlg>();
		Engine.Placeholder("EventRewardBankDlg", dialogs.HiddenBoxAndPrizesDlg.transform).AddComponent<cEventRewardBankDlg>();
		// Moves the welcome dialog into welcomeDialogGroup, where BuildSceneJungle already nested
		// the other welcome parts.
		Nest(dialogs, "welcomeDialogGroup", "eventWelcomeDlg");
		cEventWelcomeBackDialogue welcome = dialogs.eventWelcomeDlg.AddComponent<cEventWelcomeBackDialogue>();
		// Sized twelve to match the event prizes; the entries stay null or zero.
		welcome.Textures = new Texture[12];
		welcome.OkBtnPos = new Vector3[12];
		welcome.labelPos = new Vector3[12];
	}
}

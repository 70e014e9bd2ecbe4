/*
 * Decides which holiday event and which holiday sale are running from the local clock and the date
 * windows in cEventSettings, then maps that choice to sprites, atlases, prizes, titles and end
 * dates. Event type and sale type are computed separately, each by checking windows in enum order.
 * The resulting enum value is the index into the name arrays here and into the arrays held by
 * eventRefs. InitializeEvents must run before any method that reads eventRefs. Event particles are
 * shared through a retain count, so overlapping rewards use one instance and hide it only when the
 * last one ends.
 */
using UnityEngine;
using System;


public static class cEventsManager
{

	/// <summary>
	/// Values 0 to 11 are used as indexes into the per-event arrays, so their order must match
	/// those arrays; None is -1 and falls outside them.
	/// </summary>
	public enum EventType
	{
		None = -1,
		NewYear,
		Valentine,
		StPatrick,
		Easter,
		CincoDeMayo,
		Dday,
		Independence,
		CampingDay,
		Science,
		Halloween,
		ThanksGiving,
		Christmas,
	}

	/// <summary>
	/// Values 0 to 2 index eventRefs.referanceAtleses, so events with the same reward type share an
	/// atlas.
	/// </summary>
	public enum EventRewardType
	{
		None = -1,
		GrantAWish = 0,
		BreakEggs,
		PrizesAndHiddenBox,
	}

	/// <summary>
	/// Set by InitializeEvents from the scene object named EventsRefs and null until then.
	/// </summary>
	public static eventsRefs eventRefs = null;
	private static bool _eventDisabled = false;
	/// <summary>
	/// Event dialogue titles in EventType order, read by GetActiveEventDialogueTitle.
	/// </summary>
	private static string[] DialogueHeaders = { 
		"HAPPY NEW YEAR",
		"HAPPY VALENTINE'S DAY",
		"ST. PATRICK's",
		"HAPPY EASTER",
		"CINCO DE MAYO",
		"TITENS WILL",
		"HAPPY 4th OF JULY",
		"HAPPY SUMMERS",
		"MAD DOCTOR WILL",
		"HAPPY HALLOWEEN",
		"HAPPY THANKS GIVING",
		"SANTA WILL" };

	/// <summary>
	/// Dialogue character sprite names in EventType order.
	/// </summary>
	private static string[] EventDialogueSpriteName = {
		"NewYear_Dlg_Character",
		"Valentine_Dlg_Character",
		"StPetric_Dlg_Character",
		"Easter_Dlg_Character",
		"CincoDeMayo_Dlg_Character",
		"D-Day_Dlg_Character",
		"Independence_Dlg_Character",
		"Scout_Dlg_Character",
		"Science_Dlg_Character",
		"Halloween_Dlg_Character",
		"ThanksGiving_Dlg_Character",
		"Christmas_Dlg_Character"};

	/// <summary>
	/// HUD sale button sprite names in EventType order, indexed by the sale type rather than the
	/// event type.
	/// </summary>
	private static string[] EventHudSaleSpriteName = {
		"NewYear_Btn_Sale_Hud",
		"Valentine_Btn_Sale_Hud",
		"StPetric_Btn_Sale_Hud",
		"Easter_Btn_Sale_Hud",
		"CincoDeMayo_Btn_Sale_Hud",
		"D-Day_Btn_Sale_Hud",
		"Independence_Btn_Sale_Hud",
		"Scout_Btn_Sale_Hud",
		"Science_Btn_Sale_Hud",
		"Halloween_Btn_Sale_Hud",
		"ThanksGiving_Btn_Sale_Hud",
		"Christmas_Btn_Sale_Hud"};

	/// <summary>
	/// HUD event button sprite names in EventType order.
	/// </summary>
	private static string[] EventHudSpriteName = {
		"NewYear_Btn_Hud",
		"Valentine_Btn_Hud",
		"StPetric_Btn_Hud",
		"Easter_Btn_Hud",
		"CincoDeMayo_Btn_Hud",
		"D-Day_Btn_Hud",
		"Independence_Btn_Hud",
		"Scout_Btn_Hud",
		"Science_Btn_Hud",
		"Halloween_Btn_Hud",
		"ThanksGiving_Btn_Hud",
		"Christmas_Btn_Hud"};

	/// <summary>
	/// The last prize prefab that SpawnEventReward handed to the spawner; it is null if no event
	/// was running at that moment.
	/// </summary>
	public static GameObject eventPrefab;
	public const string kTagEvent = "EventPrefab";


	/// <summary>
	/// Finds the holder by scene object name. If no object named EventsRefs exists, GameObject.Find
	/// returns null and the GetComponent call throws, so the null log only covers an object that
	/// lacks the component.
	/// </summary>
	public static void InitializeEvents()
	{	
		Debug.Log("///////Initialze Events");
		eventRefs = GameObject.Find("EventsRefs").GetComponent<eventsRefs>();
		if (eventRefs == null)
			Debug.Log("/// Null");
	}

	/// <summary>
	/// A stored flag only; nothing in this class reads it when picking an event or sale.
	/// </summary>
	public static bool EventDisabled
	{
		get
		{
			return _eventDisabled;
		}
		set
		{
			_eventDisabled = value;
		}
	}

	public static bool IsEventValid()
	{
		return !(EventType.None == GetCurrentEventType());
	}

	/// <summary>
	/// Compares dates only, with both ends inclusive, and returns the first window in enum order
	/// that contains today, so overlapping windows go to the earlier event. For a window ending on
	/// day D, 23:50 on D still matches because the time of day is dropped.
	/// </summary>
	public static EventType GetCurrentEventType()
	{
		DateTime currentDate = DateTime.Now;

		if (currentDate.Date >= cEventSettings.NewYearEventStartDate.Date && currentDate.Date <= cEventSettings.NewYearEventEndDate.Date)
			return EventType.NewYear;
		if (currentDate.Date >= cEventSettings.ValentineEventStartDate.Date && currentDate.Date <= cEventSettings.ValantineEventEndDate.Date)
			return EventType.Valentine;
		if (currentDate.Date >= cEventSettings.StPatrickEventStartDate.Date && currentDate.Date <= cEventSettings.StPatrickEventEndDate.Date)
			return EventType.StPatrick;
		if (currentDate.Date >= cEventSettings.EasterEventStartDate.Date && currentDate.Date <= cEventSettings.EasterEventEndDate.Date)
			return EventType.Easter;
		if (currentDate.Date >= cEventSettings.CincoDeMayoEventStartDate.Date && currentDate.Date <= cEventSettings.CincoDeMayoEventEndDate.Date)
			return EventType.CincoDeMayo;
		if (currentDate.Date >= cEventSettings.DdayEventStartDate.Date && currentDate.Date <= cEventSettings.DdayEventEndDate.Date)
			return EventType.Dday;
		if (currentDate.Date >= cEventSettings.IndependenceEventStartDate.Date && currentDate.Date <= cEventSettings.IndependenceEventEndDate.Date)
			return EventType.Independence;
		if (currentDate.Date >= cEventSettings.CampingDayEventStartDate.Date && currentDate.Date <= cEventSettings.CampingDayEventEndDate.Date)
			return EventType.CampingDay;
		if (currentDate.Date >= cEventSettings.ScienceEventStartDate.Date && currentDate.Date <= cEventSettings.ScienceEventEndDate.Date)
			return EventType.Science;
		if (currentDate.Date >= cEventSettings.HalloweenEventStartDate.Date && currentDate.Date <= cEventSettings.HalloweenEventEndDate.Date)
			return EventType.Halloween;
		if (currentDate.Date >= cEventSettings.ThanksGivingEventStartDate.Date && currentDate.Date <= cEventSettings.ThanksGivingEventEndDate.Date)
			return EventType.ThanksGiving;
		if (currentDate.Date >= cEventSettings.ChristmasEventStartDate.Date && currentDate.Date <= cEventSettings.ChristmasEventEndDate.Date)
			return EventType.Christmas;

		return EventType.None;
	}

	public static bool IsEventSaleValid()
	{
		return !(EventType.None == GetCurrentEventSaleType());
	}

	/// <summary>
	/// Uses the same rule as GetCurrentEventType but over the sale windows, so a sale can run with
	/// no event or alongside a different one.
	/// </summary>
	public static EventType GetCurrentEventSaleType()
	{
		DateTime currentDate = DateTime.Now;

		if (currentDate.Date >= cEventSettings.NewYearEventSaleStartDate.Date && currentDate.Date <= cEventSettings.NewYearEventSaleEndDate.Date)
			return EventType.NewYear;
		if (currentDate.Date >= cEventSettings.ValentineEventSaleStartDate.Date && currentDate.Date <= cEventSettings.ValantineEventSaleEndDate.Date)
			return EventType.Valentine;
		if (currentDate.Date >= cEventSettings.StPatrickEventSaleStartDate.Date && currentDate.Date <= cEventSettings.StPatrickEventSaleEndDate.Date)
			return EventType.StPatrick;
		if (currentDate.Date >= cEventSettings.EasterEventSaleStartDate.Date && currentDate.Date <= cEventSettings.EasterEventSaleEndDate.Date)
			return EventType.Easter;
		if (currentDate.Date >= cEventSettings.CincoDeMayoEventSaleStartDate.Date && currentDate.Date <= cEventSettings.CincoDeMayoEventSaleEndDate.Date)
			return EventType.CincoDeMayo;
		if (currentDate.Date >= cEventSettings.DdayEventSaleStartDate.Date && currentDate.Date <= cEventSettings.DdayEventSaleEndDate.Date)
			return EventType.Dday;
		if (currentDate.Date >= cEventSettings.IndependenceEventSaleStartDate.Date && currentDate.Date <= cEventSettings.IndependenceEventSaleEndDate.Date)
			return EventType.Independence;
		if (currentDate.Date >= cEventSettings.CampingDayEventSaleStartDate.Date && currentDate.Date <= cEventSettings.CampingDayEventSaleEndDate.Date)
			return EventType.CampingDay;
		if (currentDate.Date >= cEventSettings.ScienceEventSaleStartDate.Date && currentDate.Date <= cEventSettings.ScienceEventSaleEndDate.Date)
			return EventType.Science;
		if (currentDate.Date >= cEventSettings.HalloweenEventSaleStartDate.Date && currentDate.Date <= cEventSettings.HalloweenEventSaleEndDate.Date)
			return EventType.Halloween;
		if (currentDate.Date >= cEventSettings.ThanksGivingEventSaleStartDate.Date && currentDate.Date <= cEventSettings.ThanksGivingEventSaleEndDate.Date)
			return EventType.ThanksGiving;
		if (currentDate.Date >= cEventSettings.ChristmasEventSaleStartDate.Date && currentDate.Date <= cEventSettings.ChristmasEventSaleEndDate.Date)
			return EventType.Christmas;

		return EventType.None;
	}

	/// <summary>
	/// Returns an empty string when no sale runs or the index falls outside the array, so callers
	/// can assign the result straight to a sprite.
	/// </summary>
	private static string GetActiveSaleSpriteName()
	{
		if (!(IsEventSaleValid() && EventHudSaleSpriteName.Length != 0))
			return string.Empty;
		int idx = (int)GetCurrentEventSaleType();
		if (idx < 0 || idx > EventHudSaleSpriteName.Length - 1)
			return string.Empty;

		return EventHudSaleSpriteName[(int)GetCurrentEventSaleType()];
	}

	/// <summary>
	/// Returns a zero span when no sale runs. Unlike GetCurrentEventSaleEndDate, the end date here
	/// keeps whatever time of day cEventSettings stores.
	/// </summary>
	public static TimeSpan GetEventSaleExpireSpan()
	{
		if (!IsEventSaleValid())
		{
			Debug.Log("Event is not enabled on server.");
			return new TimeSpan();
		}

		DateTime currentTime = DateTime.Now;
		return GetActiveSaleEndDate().Subtract(currentTime);
	}

	/// <summary>
	/// Re-evaluates the sale type for each comparison. When no sale matches it falls back to the
	/// current time, which makes the expire span close to zero.
	/// </summary>
	public static DateTime GetActiveSaleEndDate()
	{
		if (GetCurrentEventSaleType() == EventType.NewYear)
			return cEventSettings.NewYearEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Valentine)
			return cEventSettings.ValantineEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.StPatrick)
			return cEventSettings.StPatrickEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Easter)
			return cEventSettings.EasterEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.CincoDeMayo)
			return cEventSettings.CincoDeMayoEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Dday)
			return cEventSettings.DdayEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Independence)
			return cEventSettings.IndependenceEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.CampingDay)
			return cEventSettings.CampingDayEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Science)
			return cEventSettings.ScienceEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Halloween)
			return cEventSettings.HalloweenEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.ThanksGiving)
			return cEventSettings.ThanksGivingEventSaleEndDate;
		if (GetCurrentEventSaleType() == EventType.Christmas)
			return cEventSettings.ChristmasEventSaleEndDate;
		return DateTime.Now;
	}


	/// <summary>
	/// Needs InitializeEvents first, and eventTablePrizes must hold one prefab per event in
	/// EventType order. Returns null when no event is running.
	/// </summary>
	public static GameObject GetEventGameObject()
	{
		if (!IsEventValid())
		{
			return null;
		}

		return eventRefs.eventTablePrizes[(int)GetCurrentEventType()];
	}


	/// <summary>
	/// The name of the same prefab GetEventGameObject returns, or an empty string when no event
	/// runs.
	/// </summary>
	public static string GetCurrentEventPrizeName()
	{
		if (!IsEventValid())
			return string.Empty;
		return eventRefs.eventTablePrizes[(int)GetCurrentEventType()].name;
	}

	private static string GetActiveEventHudSpriteName()
	{
		if (!IsEventValid())
		{
			Debug.Log("isEventValid");
			return string.Empty;
		}

		int idx = (int)GetCurrentEventType();
		if (idx < 0 || idx > EventHudSpriteName.Length - 1)
		{
			Debug.Log("isEventValid :: " + idx);
			return string.Empty;
		}

		return EventHudSpriteName[(int)GetCurrentEventType()];
	}

	/// <summary>
	/// Atlas and sprite name are set before MakePixelPerfect so that it sizes the widget to the new
	/// sprite. With no event running they come back null and empty.
	/// </summary>
	public static void SetHudSprite(UISprite sp)
	{
		sp.atlas = GetReferenceAtlasForCurrentEvent();
		sp.spriteName = GetActiveEventHudSpriteName();
		sp.MakePixelPerfect();
	}

	/// <summary>
	/// Picks the atlas by the sale's own reward type, not the running event's. For example, a
	/// ThanksGiving sale maps to PrizesAndHiddenBox, which is index 2 in referanceAtleses.
	/// </summary>
	public static void SetHudSaleSprite(UISprite sp)
	{
		sp.atlas = eventRefs.referanceAtleses[(int)GetEventRewardType(GetCurrentEventSaleType())];
		sp.spriteName = GetActiveSaleSpriteName();
		sp.MakePixelPerfect();
	}

	/// <summary>
	/// The reward of the given event, the current one by default. Valentine, CincoDeMayo, CampingDay
	/// and ThanksGiving fall through to one shared reward; None returns None.
	/// </summary>
	public static EventRewardType GetEventRewardType(EventType? eventType = null)
	{
		// An explicit argument is used even when it is None; only a null argument falls back to
		// the current event.
		switch (eventType ?? GetCurrentEventType())
		{
			case EventType.Christmas:
				return EventRewardType.GrantAWish;
			case EventType.StPatrick:
				return EventRewardType.GrantAWish;
			case EventType.NewYear:
				return EventRewardType.BreakEggs;
			case EventType.Easter:
				return EventRewardType.BreakEggs;
			case EventType.Independence:
				return EventRewardType.BreakEggs;
			case EventType.Dday:
				return EventRewardType.GrantAWish;
			case EventType.Halloween:
				return EventRewardType.BreakEggs;
			case EventType.Science:
				return EventRewardType.GrantAWish;
			case EventType.Valentine:
			case EventType.CincoDeMayo:
			case EventType.CampingDay:
			case EventType.ThanksGiving:
				return EventRewardType.PrizesAndHiddenBox;
			default:
				return EventRewardType.None;
		}
	}

	/// <summary>
	/// Returns null when no event is running; otherwise indexes the atlas array by reward type, so
	/// Easter maps to BreakEggs at index 1.
	/// </summary>
	public static UIAtlas GetReferenceAtlasForCurrentEvent()
	{
		if (!IsEventValid())
		{
			Debug.Log("isEventValid");
			return null;
		}
		return eventRefs.referanceAtleses[(int)GetEventRewardType()];
	}

	/// <summary>
	/// Particles and table flags are raised before the prize spawns. Whatever GetEventGameObject
	/// returned, null included, goes to cSpawner.DoPrizeSpawn.
	/// </summary>
	public static void SpawnEventReward()
	{
		ShowEventParticlesInScene();

		eventPrefab = GetEventGameObject();

		cSpawner.DoPrizeSpawn(eventPrefab, true);
	}

	/// <summary>
	/// One shared particle instance plus a count of outstanding Show calls; the instance is reused
	/// and never destroyed here.
	/// </summary>
	static GameObject eventParticles = null;
	static int particlesRetainCount = 0;
	/// <summary>
	/// The first call creates the instance and sets the count to 1; later calls add one and
	/// reactivate it. Music is refreshed after the table flags change so that it can reflect them.
	/// </summary>
	public static void ShowEventParticlesInScene()
	{
		if (eventParticles == null)
		{
			particlesRetainCount = 1;
			eventParticles = GameObject.Instantiate(eventRefs.eventParticles);
		}
		else
		{
			particlesRetainCount++;
			eventParticles.SetActive(true);
		}
		if (cTable.IsOceanTable())
			cTable.isOceanTableEventReward = true;

		if (cTable.IsJungleTable())
			cTable.isJungleTableEventReward = true;

		cAudio.UpdateMusic();
	}

	/// <summary>
	/// Each Hide balances one Show. Two shows and one hide leave the count at 1 with particles
	/// visible; a second hide drops it to 0, deactivates them and clears the table flags. The count
	/// is clamped back to 0 only when an instance exists, and a later first Show resets it to 1
	/// anyway.
	/// </summary>
	public static void HideEventParticlesInScene()
	{
		particlesRetainCount--;
		if (particlesRetainCount <= 0)
		{
			if (eventParticles != null)
			{
				particlesRetainCount = 0;
				eventParticles.SetActive(false);
				if (cTable.IsOceanTable())
					cTable.isOceanTableEventReward = false;

				if (cTable.IsJungleTable())
					cTable.isJungleTableEventReward = false;
			}
		}
		cAudio.UpdateMusic();
	}

	/// <summary>
	/// Uses the same guards as the HUD sprite lookup, applied to the dialogue character names.
	/// </summary>
	public static string GetActiveEventDialogueSpriteName()
	{
		if (!IsEventValid())
		{
			Debug.Log("isEventValid");
			return string.Empty;
		}

		int idx = (int)GetCurrentEventType();
		if (idx < 0 || idx > EventDialogueSpriteName.Length - 1)
		{
			Debug.Log("isEventValid :: " + idx);
			return string.Empty;
		}

		return EventDialogueSpriteName[(int)GetCurrentEventType()];
	}

	/// <summary>
	/// Title text for the event dialogue, or an empty string when no event runs or the index is out
	/// of range.
	/// </summary>
	public static string GetActiveEventDialogueTitle()
	{
		if (!IsEventValid())
		{
			Debug.Log("isEventValid");
			return string.Empty;
		}

		int idx = (int)GetCurrentEventType();
		if (idx < 0 || idx > DialogueHeaders.Length - 1)
		{
			Debug.Log("isEventValid :: " + idx);
			return string.Empty;
		}

		return DialogueHeaders[(int)GetCurrentEventType()];
	}

	/// <summary>
	/// With no event running this falls back to the NewYear event end date.
	/// </summary>
	public static DateTime GetCurrentEventEndDate()
	{
		EventType eventType = GetCurrentEventType();
		DateTime date;

		switch (eventType)
		{
			case EventType.NewYear:
				date = cEventSettings.NewYearEventEndDate;
				break;
			case EventType.Valentine:
				date = cEventSettings.ValantineEventEndDate;
				break;
			case EventType.StPatrick:
				date = cEventSettings.StPatrickEventEndDate;
				break;
			case EventType.Easter:
				date = cEventSettings.EasterEventEndDate;
				break;
			case EventType.CincoDeMayo:
				date = cEventSettings.CincoDeMayoEventEndDate;
				break;
			case EventType.Dday:
				date = cEventSettings.DdayEventEndDate;
				break;
			case EventType.Independence:
				date = cEventSettings.IndependenceEventEndDate;
				break;
			case EventType.CampingDay:
				date = cEventSettings.CampingDayEventEndDate;
				break;
			case EventType.Science:
				date = cEventSettings.ScienceEventEndDate;
				break;
			case EventType.Halloween:
				date = cEventSettings.HalloweenEventEndDate;
				break;
			case EventType.ThanksGiving:
				date = cEventSettings.ThanksGivingEventEndDate;
				break;
			case EventType.Christmas:
				date = cEventSettings.ChristmasEventEndDate;
				break;
			default:
				date = cEventSettings.NewYearEventEndDate;
				break;
		}

		// Keeps only year, month and day and sets the time to 23:59:59. A stored end of 9:00 on a
		// day becomes 23:59:59 that same day, matching the inclusive date check in
		// GetCurrentEventType, so the countdown runs to the end of the last day.
		date = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
		return date;
	}

	/// <summary>
	/// Chosen by the current sale type, so a sale counts down to its own end date whatever event
	/// runs.
	/// </summary>
	public static DateTime GetCurrentEventSaleEndDate()
	{
		EventType eventType = GetCurrentEventSaleType();
		DateTime date;

		switch (eventType)
		{
			case EventType.NewYear:
				date = cEventSettings.NewYearEventSaleEndDate;
				break;
			case EventType.Valentine:
				date = cEventSettings.ValantineEventSaleEndDate;
				break;
			case EventType.StPatrick:
				date = cEventSettings.StPatrickEventSaleEndDate;
				break;
			case EventType.Easter:
				date = cEventSettings.EasterEventSaleEndDate;
				break;
			case EventType.CincoDeMayo:
				date = cEventSettings.CincoDeMayoEventSaleEndDate;
				break;
			case EventType.Dday:
				date = cEventSettings.DdayEventSaleEndDate;
				break;
			case EventType.Independence:
				date = cEventSettings.IndependenceEventSaleEndDate;
				break;
			case EventType.CampingDay:
				date = cEventSettings.CampingDayEventSaleEndDate;
				break;
			case EventType.Science:
				date = cEventSettings.ScienceEventSaleEndDate;
				break;
			case EventType.Halloween:
				date = cEventSettings.HalloweenEventSaleEndDate;
				break;
			case EventType.ThanksGiving:
				date = cEventSettings.ThanksGivingEventSaleEndDate;
				break;
			case EventType.Christmas:
				date = cEventSettings.ChristmasEventSaleEndDate;
				break;
			default:
				date = cEventSettings.NewYearEventEndDate;
				break;
		}

		// Same end-of-day adjustment as GetCurrentEventEndDate.
		date = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
		return date;
	}
}

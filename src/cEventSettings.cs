/*
 * Gives the start and end of each seasonal event and of its sale as read-only properties, each of
 * which asks Date for one named value. Date looks the name up in a dictionary parsed from the JSON
 * string in cMasterPrefs.Instance.EventsServerDates. When the name is not there, it falls back to
 * the month and day written in the property, in the current year. The parsed dictionary is cached
 * in two static fields and rebuilt only when the saved string changes, so the properties can be
 * read often without parsing each time.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The windows of the seasonal events and their sales, in this year. The server's dates, once saved
/// in cMasterPrefs.EventsServerDates (a JSON object of these member names and dates), win over the
/// yearly defaults.
/// </summary>
public static class cEventSettings
{
	/// <summary>
	/// The saved string that serverDates was last parsed from. It starts null, so a saved value
	/// that is still null never triggers a parse and serverDates keeps its empty start value.
	/// </summary>
	private static string loadedDates;
	/// <summary>
	/// Dates keyed by property name, as parsed from loadedDates; empty until a non-empty string is
	/// saved.
	/// </summary>
	private static Dictionary<string, DateTime> serverDates = new Dictionary<string, DateTime>();

	/// <summary>
	/// Returns the server date stored under name, or else midnight of the given month and day in
	/// the year of DateTime.Now. That year is read on each call, so the defaults roll over with the
	/// local clock.
	/// </summary>
	private static DateTime Date(string name, int month, int day)
	{
		string saved = cMasterPrefs.Instance.EventsServerDates;
		// Strings are compared by value on every call: a new string saved by other code is picked
		// up on the next property read, while an unchanged one reuses the cached dictionary.
		if (saved != loadedDates)
		{
			loadedDates = saved;
			// An empty or null string resets the cache to no server dates, so every property falls
			// back to its default.
			serverDates = string.IsNullOrEmpty(saved) ? new Dictionary<string, DateTime>()
				: Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, DateTime>>(saved);
		}
		// The lookup uses the exact key, case included, so the JSON must spell each key as the
		// property passes it. A key missing from the JSON uses its default even when other keys
		// are present.
		return serverDates.TryGetValue(name, out DateTime date) ? date : new DateTime(DateTime.Now.Year, month, day);
	}

	/// <summary>
	/// In each group of four, the event and its sale share the same default window; only server
	/// dates can set them apart.
	/// </summary>
	public static DateTime NewYearEventStartDate { get { return Date("NewYearEventStartDate", 1, 1); } }
	public static DateTime NewYearEventEndDate { get { return Date("NewYearEventEndDate", 1, 7); } }
	public static DateTime NewYearEventSaleStartDate { get { return Date("NewYearEventSaleStartDate", 1, 1); } }
	public static DateTime NewYearEventSaleEndDate { get { return Date("NewYearEventSaleEndDate", 1, 7); } }

	public static DateTime ValentineEventStartDate { get { return Date("ValentineEventStartDate", 2, 10); } }
	/// <summary>
	/// This key string is what Date looks up, so the server must send this exact spelling for its
	/// value to take effect.
	/// </summary>
	public static DateTime ValantineEventEndDate { get { return Date("ValantineEventEndDate", 2, 16); } }
	public static DateTime ValentineEventSaleStartDate { get { return Date("ValentineEventSaleStartDate", 2, 10); } }
	public static DateTime ValantineEventSaleEndDate { get { return Date("ValantineEventSaleEndDate", 2, 16); } }

	public static DateTime StPatrickEventStartDate { get { return Date("StPatrickEventStartDate", 3, 14); } }
	public static DateTime StPatrickEventEndDate { get { return Date("StPatrickEventEndDate", 3, 20); } }
	public static DateTime StPatrickEventSaleStartDate { get { return Date("StPatrickEventSaleStartDate", 3, 14); } }
	public static DateTime StPatrickEventSaleEndDate { get { return Date("StPatrickEventSaleEndDate", 3, 20); } }

	public static DateTime EasterEventStartDate { get { return Date("EasterEventStartDate", 4, 1); } }
	public static DateTime EasterEventEndDate { get { return Date("EasterEventEndDate", 4, 14); } }
	public static DateTime EasterEventSaleStartDate { get { return Date("EasterEventSaleStartDate", 4, 1); } }
	public static DateTime EasterEventSaleEndDate { get { return Date("EasterEventSaleEndDate", 4, 14); } }

	public static DateTime CincoDeMayoEventStartDate { get { return Date("CincoDeMayoEventStartDate", 5, 2); } }
	public static DateTime CincoDeMayoEventEndDate { get { return Date("CincoDeMayoEventEndDate", 5, 8); } }
	public static DateTime CincoDeMayoEventSaleStartDate { get { return Date("CincoDeMayoEventSaleStartDate", 5, 2); } }
	public static DateTime CincoDeMayoEventSaleEndDate { get { return Date("CincoDeMayoEventSaleEndDate", 5, 8); } }

	public static DateTime DdayEventStartDate { get { return Date("DdayEventStartDate", 6, 3); } }
	public static DateTime DdayEventEndDate { get { return Date("DdayEventEndDate", 6, 9); } }
	public static DateTime DdayEventSaleStartDate { get { return Date("DdayEventSaleStartDate", 6, 3); } }
	public static DateTime DdayEventSaleEndDate { get { return Date("DdayEventSaleEndDate", 6, 9); } }

	public static DateTime IndependenceEventStartDate { get { return Date("IndependenceEventStartDate", 7, 1); } }
	public static DateTime IndependenceEventEndDate { get { return Date("IndependenceEventEndDate", 7, 7); } }
	public static DateTime IndependenceEventSaleStartDate { get { return Date("IndependenceEventSaleStartDate", 7, 1); } }
	public static DateTime IndependenceEventSaleEndDate { get { return Date("IndependenceEventSaleEndDate", 7, 7); } }

	public static DateTime CampingDayEventStartDate { get { return Date("CampingDayEventStartDate", 8, 1); } }
	public static DateTime CampingDayEventEndDate { get { return Date("CampingDayEventEndDate", 8, 7); } }
	public static DateTime CampingDayEventSaleStartDate { get { return Date("CampingDayEventSaleStartDate", 8, 1); } }
	public static DateTime CampingDayEventSaleEndDate { get { return Date("CampingDayEventSaleEndDate", 8, 7); } }

	public static DateTime ScienceEventStartDate { get { return Date("ScienceEventStartDate", 9, 10); } }
	public static DateTime ScienceEventEndDate { get { return Date("ScienceEventEndDate", 9, 16); } }
	public static DateTime ScienceEventSaleStartDate { get { return Date("ScienceEventSaleStartDate", 9, 10); } }
	public static DateTime ScienceEventSaleEndDate { get { return Date("ScienceEventSaleEndDate", 9, 16); } }

	public static DateTime HalloweenEventStartDate { get { return Date("HalloweenEventStartDate", 10, 25); } }
	public static DateTime HalloweenEventEndDate { get { return Date("HalloweenEventEndDate", 10, 31); } }
	public static DateTime HalloweenEventSaleStartDate { get { return Date("HalloweenEventSaleStartDate", 10, 25); } }
	public static DateTime HalloweenEventSaleEndDate { get { return Date("HalloweenEventSaleEndDate", 10, 31); } }

	public static DateTime ThanksGivingEventStartDate { get { return Date("ThanksGivingEventStartDate", 11, 20); } }
	public static DateTime ThanksGivingEventEndDate { get { return Date("ThanksGivingEventEndDate", 11, 28); } }
	public static DateTime ThanksGivingEventSaleStartDate { get { return Date("ThanksGivingEventSaleStartDate", 11, 20); } }
	public static DateTime ThanksGivingEventSaleEndDate { get { return Date("ThanksGivingEventSaleEndDate", 11, 28); } }

	public static DateTime ChristmasEventStartDate { get { return Date("ChristmasEventStartDate", 12, 18); } }
	public static DateTime ChristmasEventEndDate { get { return Date("ChristmasEventEndDate", 12, 26); } }
	public static DateTime ChristmasEventSaleStartDate { get { return Date("ChristmasEventSaleStartDate", 12, 18); } }
	public static DateTime ChristmasEventSaleEndDate { get { return Date("ChristmasEventSaleEndDate", 12, 26); } }
}

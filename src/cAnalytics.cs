/*
 * Sends every event as a custom event of the analytics service. The design overloads fold their
 * extra parts into the event name, joined by colons, and put any number under the "value" key.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

/// <summary>
/// The game's analytics events and design and business events, sent to the analytics service.
/// </summary>
public static class cAnalytics
{
	public static void LogEvent(string eventName)
	{
		Analytics.CustomEvent(eventName, null);
	}

	public static void LogEventWithParameters(string eventName, Dictionary<string, object> parameters)
	{
		Analytics.CustomEvent(eventName, parameters);
	}

	public static void LogGABusinessEvent(string eventName, string itemId, int amount, string currency)
	{
		// Business events carry their item, amount and currency as parameters rather than in the
		// event name.
		Analytics.CustomEvent(eventName, new Dictionary<string, object> { { "item", itemId }, { "amount", amount }, { "currency", currency } });
	}

	public static void LogGADesignEvent(string eventId)
	{
		Analytics.CustomEvent(eventId, null);
	}

	public static void LogGADesignEvent(string eventId, int value)
	{
		Analytics.CustomEvent(eventId, new Dictionary<string, object> { { "value", value } });
	}

	public static void LogGADesignEvent(string eventId, string part2)
	{
		Analytics.CustomEvent(eventId + ":" + part2, null);
	}

	public static void LogGADesignEvent(string eventId, string part2, int value)
	{
		// For example, ("shop", "buy", 3) is sent as the event "shop:buy" with value 3.
		LogGADesignEvent(eventId + ":" + part2, value);
	}

	public static void LogGADesignEvent(string eventId, string part2, string part3)
	{
		// Three parts with no value become a single name, such as "a:b:c".
		Analytics.CustomEvent(eventId + ":" + part2 + ":" + part3, null);
	}

	public static void LogGADesignEvent(string eventId, string part2, string part3, int value)
	{
		LogGADesignEvent(eventId + ":" + part2 + ":" + part3, value);
	}
}

using System.Collections.Generic;
using UnityEngine.Analytics;

/// <summary>
/// Sends the newer custom events to Unity Analytics.
/// </summary>
public class cUnityAnalytics
{
	public static cUnityAnalytics Instance { get; } = new cUnityAnalytics();

	public void SendCustomEvent(string eventName, Dictionary<string, object> parameters)
	{
		Analytics.CustomEvent(eventName, parameters);
	}
}

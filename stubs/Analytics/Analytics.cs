// Stand-in for the analytics services the game reports to (Unity Analytics custom events and the
// event and design-event services behind cAnalytics). Not rebuilt here: each event is printed with its
// parameters to the log (standard error, with the host's --verbose).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			string data = eventData == null ? "" : " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value));
			if (Engine.Verbose) System.Console.Error.WriteLine("analytics: " + customEventName + data);
		}
	}
}

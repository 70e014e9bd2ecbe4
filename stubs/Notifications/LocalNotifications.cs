// Stand-in for the device's local-notification service. A device service that is not rebuilt: it keeps
// what is scheduled, prints each schedule and cancel, and never shows anything.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotifications
{
	public static readonly SortedDictionary<int, KeyValuePair<DateTime, string>> Scheduled = new SortedDictionary<int, KeyValuePair<DateTime, string>>();

	public static void Schedule(int id, DateTime fireTime, string message)
	{
		Scheduled[id] = new KeyValuePair<DateTime, string>(fireTime, message);
		Engine.Print("notification " + id + " at " + fireTime.ToString("yyyy-MM-dd HH:mm:ss") + ": " + message);
	}

	public static void CancelAll()
	{
		if (Scheduled.Count > 0) Engine.Print("notifications cancelled: " + Scheduled.Count);
		Scheduled.Clear();
	}
}

// Stand-in for Prime31's Google Cloud Messaging plug-in (push). Push is a device service that is not
// rebuilt: registration succeeds with the token of the GAME_PUSH_TOKEN setting, and fails without it.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleCloudMessaging
	{
		public static void register(string gcmSenderId)
		{
			string token = Environment.GetEnvironmentVariable("GAME_PUSH_TOKEN");
			if (string.IsNullOrEmpty(token)) GoogleCloudMessagingManager.Failed("push service not available");
			else GoogleCloudMessagingManager.Registered(token);
		}
	}

	public class GoogleCloudMessagingManager
	{
		public static event Action<Dictionary<string, object>> notificationReceivedEvent;
		public static event Action<string> registrationSucceededEvent;
		public static event Action<string> unregistrationFailedEvent;
		public static event Action<string> registrationFailedEvent;
		public static event Action unregistrationSucceededEvent;

		internal static void Registered(string token) { registrationSucceededEvent?.Invoke(token); }

		internal static void Failed(string error) { registrationFailedEvent?.Invoke(error); }
	}
}

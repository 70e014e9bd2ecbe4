// Stand-in for Prime31's Facebook plug-in for Android (namespace Prime31) and its core helpers. Sign-in
// is a service that is not rebuilt: login succeeds as the local player whose id and name come from the
// GAME_PLAYER_ID and GAME_PLAYER_NAME settings; without them it fails. As the SDK does, the session is
// kept between launches until logout: the player's id in FacebookSession.txt in the data folder, valid
// while it is still the GAME_PLAYER_ID player. Offline, the profile request fails as the SDK's would.
using System;
using System.IO;
using UnityEngine;

namespace Prime31
{
	public class P31Error
	{
		public string message;

		public P31Error(string message) { this.message = message; }

		public override string ToString() { return message; }
	}

	public class FacebookMeResult
	{
		public string id, name, username, email;
	}

	public static class FacebookAndroid
	{
		static string SessionFile { get { return Path.Combine(Engine.DataFolder, "FacebookSession.txt"); } }

		public static void init(bool printDebugStatements) { }

		public static bool isSessionValid() { return LocalPlayer.Id != null && File.Exists(SessionFile) && File.ReadAllText(SessionFile) == LocalPlayer.Id; }

		public static void loginWithReadPermissions(string[] permissions)
		{
			if (LocalPlayer.Id != null)
			{
				Directory.CreateDirectory(Engine.DataFolder);
				File.WriteAllText(SessionFile, LocalPlayer.Id);
			}
			if (isSessionValid()) FacebookManager.Raise();
			else FacebookManager.Fail(new P31Error("Facebook login is not available: no player is set"));
		}

		public static void logout() { File.Delete(SessionFile); }
	}

	public class FacebookManager
	{
		public static event Action sessionOpenedEvent;
		public static event Action<P31Error> loginFailedEvent;

		internal static void Raise() { sessionOpenedEvent?.Invoke(); }

		internal static void Fail(P31Error error) { loginFailedEvent?.Invoke(error); }
	}

	public class Facebook
	{
		public static Facebook instance { get; } = new Facebook();

		public void getMe(Action<string, FacebookMeResult> completionHandler)
		{
			if (Engine.Offline) completionHandler("The Internet connection appears to be offline.", null);
			else if (!FacebookAndroid.isSessionValid()) completionHandler("not logged in", null);
			else completionHandler(null, new FacebookMeResult { id = LocalPlayer.Id, name = LocalPlayer.Name, username = LocalPlayer.Name, email = "" });
		}

		public void fetchProfileImageForUserId(string userId, Action<Texture2D> completionHandler) { completionHandler(new Texture2D()); }
	}

	public static class Json
	{
		public static string encode(object obj) { return System.Text.Json.JsonSerializer.Serialize(obj); }
	}

	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(obj); }
	}

	static class LocalPlayer
	{
		public static string Id { get { return Environment.GetEnvironmentVariable("GAME_PLAYER_ID"); } }
		public static string Name { get { return Environment.GetEnvironmentVariable("GAME_PLAYER_NAME") ?? Id; } }
	}
}

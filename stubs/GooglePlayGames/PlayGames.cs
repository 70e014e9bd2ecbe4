// Stand-in for the Google Play Games plug-in for Unity and for Prime31's Play Game Services sign-out.
// Game services are sign-in services that are not rebuilt: sign-in itself goes through the engine's
// Social stand-in; the overlays print what they would show.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; private set; }
		public static bool DebugLogEnabled { get; set; }

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) { }

		public static PlayGamesPlatform Activate() { return Instance = Instance ?? new PlayGamesPlatform(); }

		public void ShowAchievementsUI() { Engine.Print("Google Play Games: achievements"); }

		public void ShowLeaderboardUI(string leaderboardId) { Engine.Print("Google Play Games: leaderboard " + leaderboardId); }
	}
}

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

public static class PlayGameServices
{
	public static void signOut() { }
}

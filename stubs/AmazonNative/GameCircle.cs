// Stand-in for the Amazon GameCircle plug-in (AGSClient, AGSLeaderboardsClient, AGSAchievementsClient).
// A sign-in service that is not rebuilt: the service is ready when the GAME_PLAYER_ID setting names a
// player; scores and achievements are printed.
using System;
using UnityEngine;

namespace AmazonNative
{
	public class AGSClient
	{
		static bool ready;

		public static event Action ServiceReadyEvent;
		public static event Action<string> ServiceNotReadyEvent;

		public static void Init(bool supportsLeaderboards, bool supportsAchievements, bool supportsWhispersync)
		{
			ready = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_PLAYER_ID"));
			// In this stub the event fires inside Init, before it returns; in the GameCircle
			// plug-in, readiness comes later, through a callback from the native side.
			if (ready) ServiceReadyEvent?.Invoke();
			else ServiceNotReadyEvent?.Invoke("no player is signed in");
		}

		public static bool IsServiceReady() { return ready; }
	}

	public class AGSLeaderboardsClient
	{
		public static event Action<string> SubmitScoreSucceededEvent;
		public static event Action<string, string> SubmitScoreFailedEvent;

		public static void ShowLeaderboardsOverlay() { Engine.Print("GameCircle: leaderboards"); }

		public static void SubmitScore(string leaderboardId, long score)
		{
			Engine.Print("score " + score + " on " + leaderboardId);
			SubmitScoreSucceededEvent?.Invoke(leaderboardId);
		}
	}

	public class AGSAchievementsClient
	{
		public static event Action<string> UpdateAchievementSucceededEvent;
		public static event Action<string, string> UpdateAchievementFailedEvent;

		public static void ShowAchievementsOverlay() { Engine.Print("GameCircle: achievements"); }

		public static void UpdateAchievementProgress(string achievementId, float progress)
		{
			Engine.Print("achievement " + achievementId + ": " + progress);
			UpdateAchievementSucceededEvent?.Invoke(achievementId);
		}
	}
}

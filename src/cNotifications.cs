using System;
using System.Linq;

/// <summary>
/// Local notifications: while the game is away the player is told when the coins are full again
/// and when an upgrade is ready. They are scheduled on pause and quit, and cancelled when the game
/// is back. A new player's record of them is made at launch, so the saved state always holds one.
/// </summary>
public static class cNotifications
{
	public const int kCoinsFullId = 1;
	public const int kUpgradeReadyId = 2;

	/// <summary>
	/// The old save's record of the scheduled notifications, as unix times (0 when none).
	/// </summary>
	public class NotificationInfo
	{
		public double coinsFullTime;
		public double upgradeReadyTime;
	}

	public static double ConvertToUnixTimestamp(DateTime time)
	{
		return (time - new DateTime(1970, 1, 1)).TotalSeconds;
	}

	public static void CreateNotifications()
	{
		LocalNotifications.CancelAll();
		mNotificationInfo info = cMasterPrefs.Instance.NotificationInfo ?? new mNotificationInfo();
		info.coinsFullTime = 0;
		info.upgradeReadyTime = 0;
		if (cMasterPrefs.Instance.NotificationsOn)
		{
			int missingCoins = cData.GetRegenMax() - cMasterPrefs.Instance.Coins;
			if (missingCoins > 0)
			{
				DateTime full = DateTime.Now.AddSeconds(missingCoins * cData.GetOfflineRegenRate());
				LocalNotifications.Schedule(kCoinsFullId, full, "Your coins are full again. Come back and play!");
				info.coinsFullTime = ConvertToUnixTimestamp(full.ToUniversalTime());
			}
			// The lab keeps the time left of a finished research, so only those still running count.
			double[] upgrades = cCoinLab.secondsLeftInUpgrade.Where(s => s.Value > 0
				&& cUpgradesData.GetUpgradeState(UpgradeType.Chip, s.Key) == (int)SlotState.researching).Select(s => s.Value).ToArray();
			if (upgrades.Length > 0)
			{
				DateTime ready = DateTime.Now.AddSeconds(upgrades.Min());
				LocalNotifications.Schedule(kUpgradeReadyId, ready, "Your upgrade is ready!");
				info.upgradeReadyTime = ConvertToUnixTimestamp(ready.ToUniversalTime());
			}
		}
		cMasterPrefs.Instance.NotificationInfo = info;
	}

	public static void ProcessNotifications()
	{
		LocalNotifications.CancelAll();
		mNotificationInfo info = cMasterPrefs.Instance.NotificationInfo ?? new mNotificationInfo();
		info.coinsFullTime = 0;
		info.upgradeReadyTime = 0;
		cMasterPrefs.Instance.NotificationInfo = info;
	}
}

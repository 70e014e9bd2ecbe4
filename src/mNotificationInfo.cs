/// <summary>
/// The saved record of the scheduled local notifications, as unix times (0 when none).
/// </summary>
public class mNotificationInfo
{
	public double coinsFullTime;
	public double upgradeReadyTime;

	public void PopulateWithOldData(cNotifications.NotificationInfo oldInfo)
	{
		coinsFullTime = oldInfo.coinsFullTime;
		upgradeReadyTime = oldInfo.upgradeReadyTime;
	}
}

using System;

/// <summary>
/// One upgrade slot: its level, its SlotState and when its research started (ticks, so an unused
/// slot's DateTime.MinValue is kept).
/// </summary>
public class mUpgradeState
{
	public int upgradelevel;
	public int slotState;
	public long researchTicks;

	public void SetResearchTime(DateTime time)
	{
		researchTicks = time.Ticks;
	}

	public DateTime GetResearchTime()
	{
		return new DateTime(researchTicks);
	}
}

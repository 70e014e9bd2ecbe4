/// <summary>
/// Pools that cPool.InitializeNeededPool refills; the sparkle pool belongs to the jungle table, 1.
/// </summary>
public enum POOL_NAME { QUEST_UNLOCKED_SPARKLE = 1 }

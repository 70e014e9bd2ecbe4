/// <summary>
/// The slot machine's rules: the bet steps, what a buck stakes in gold bars, and the coins three
/// alike symbols pay for each gold bar staked, by symbol. Three of the diamond symbol also award a
/// diamond.
/// </summary>
public struct mSlotSettings
{
	public int[] bets;
	public int bucksWorth;
	public int[] pays;
	public int diamondSymbol;
}

/// <summary>
/// How many of one prize the player holds in each colour: 0 yellow, 1 blue, 2 red.
/// </summary>
public class mPrizeSet
{
	public int yellowCount;
	public int blueCount;
	public int redCount;
}

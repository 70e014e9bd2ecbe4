/// <summary>
/// Coin and bucks value of a prize.
/// </summary>
public class mPrizeValues
{	public int Coins;
	public int Bucks;//used to be tokens, changed to bucks
}

/// <summary>
/// The prize the prize bar drops next on a table.
/// </summary>
public class mNextPrize
{
	public int prizeId;
	public int prizeColor;
}

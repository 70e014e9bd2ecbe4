/// <summary>
/// Karma power ids: 1 to 5 on the ocean table, 6 to 10 on the jungle table. They are also the karma
/// upgrade ids.
/// </summary>
public static class cKarma
{
	public const int COIN_SHIELD = 1;
	public const int COIN_QUAKE = 2;
	public const int MEGA_DOZER = 3;
	public const int COIN_CANNON = 4;
	public const int TORNADO = 5;
	public const int MONKEY_DRUM = 6;
	public const int PHARAOH_MAGIC = 7;
	public const int MONKEY_MEGA_DOZER = 8;
	public const int DOZER_WALL = 9;
	public const int SANDSTORM = 10;
}

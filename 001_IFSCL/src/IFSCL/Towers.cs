/*
 * Index names for two towers the game refers to directly.
 */
namespace IFSCL
{
	public static class Towers
	{
		public enum TowerIndex
		{
			Sector5,
			Forest_Ai
		}
	}
}

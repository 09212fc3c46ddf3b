/*
 * A tower type constructed from two strings and a tower number.
 */
namespace LyokoAPI.VirtualStructures
{
	public class APITower
	{
		public APITower(string _superc, string _territoire, int _number)
		{
		}
	}
}

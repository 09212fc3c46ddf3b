/*
 * A static, game-wide integer total kept under Results.
 */
namespace IFSCL.Programs
{
	public static class Results
	{
		public static int totalFenetresOuvertes;
	}
}

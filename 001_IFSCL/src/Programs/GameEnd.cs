namespace IFSCL.Programs
{
	/// <summary>
	/// End of the game.
	/// </summary>
	public static class GameEnd
	{
		public static bool gameOverCalled;
	}
}

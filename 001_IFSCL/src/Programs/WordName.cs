namespace IFSCL.Programs
{
	/// <summary>
	/// Keys of the word table.
	/// </summary>
	public static class WordName
	{
		public const string configConsoleCodeImpo = "configConsoleCodeImpo";
		public const string indispo = "indispo";
	}
}

namespace IFSCL.Programs
{
	/// <summary>
	/// Keys of the sentence table.
	/// </summary>
	public static class SentenceName
	{
		public const string configImpossible = "configImpossible";
		public const string loadingInProgress = "loadingInProgress";
	}
}

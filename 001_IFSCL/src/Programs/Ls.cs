namespace IFSCL.Programs
{
	/// <summary>
	/// Keys of sentences.
	/// </summary>
	public static class Ls
	{
		public const string dataSourceRequired = nameof(dataSourceRequired);
	}
}

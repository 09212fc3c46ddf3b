namespace EvdevoTools.ExtCp
{
	/// <summary>
	/// Translation helpers of the tools.
	/// </summary>
	public static class _Translate
	{
	}
}

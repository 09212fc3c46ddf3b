namespace EvdevoTools
{
	/// <summary>
	/// Maths helpers of the tools.
	/// </summary>
	public static class Maths
	{
	}
}

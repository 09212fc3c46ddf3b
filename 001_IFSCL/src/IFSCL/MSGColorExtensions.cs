namespace IFSCL
{
	/// <summary>
	/// Extension methods on MSGcolor.
	/// </summary>
	public static class MSGColorExtensions
	{
	}
}

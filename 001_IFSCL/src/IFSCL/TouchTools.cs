namespace IFSCL
{
	/// <summary>
	/// Helpers for touch input.
	/// </summary>
	public static class TouchTools
	{
	}
}

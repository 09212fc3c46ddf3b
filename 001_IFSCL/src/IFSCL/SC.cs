namespace IFSCL
{
	/// <summary>
	/// The supercomputer's helpers.
	/// </summary>
	public static class SC
	{
		public static class BragueMouse
		{
		}
	}
}

namespace EvdevoTools
{
	/// <summary>
	/// Extension methods of the tools.
	/// </summary>
	public static class Extensions_
	{
		/// <summary>
		/// Extension methods on objects.
		/// </summary>
		public static class ObjExtensions
		{
		}
	}
}

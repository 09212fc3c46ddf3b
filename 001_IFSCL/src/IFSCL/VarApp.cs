namespace IFSCL
{
	/// <summary>
	/// Settings of the application.
	/// </summary>
	public static class VarApp
	{
		public static class Attributes
		{
		}

		public static class Camparis
		{
		}

		public static class t
		{
		}
	}
}

namespace IFSCL.Programs
{
	/// <summary>
	/// The program window that has the keyboard focus.
	/// </summary>
	public static class FenetreFocusManager
	{
		static ProgramsF current;

		public static ProgramsF GetCurrent()
		{
			return current;
		}

		public static void SetCurrent(ProgramsF _program)
		{
			current = _program;
		}
	}
}

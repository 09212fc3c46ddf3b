namespace IFSCL.Programs
{
	/// <summary>
	/// How a program window takes keyboard focus; none and noFocus are a window that never takes it.
	/// </summary>
	public enum KFocusType
	{
		none,
		noFocus = none,
		free,
		openByDefault,
		virtualShell,
		Deactivated
	}
}

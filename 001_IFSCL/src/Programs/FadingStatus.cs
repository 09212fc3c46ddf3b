namespace IFSCL.Programs
{
	/// <summary>
	/// Direction of a running fade.
	/// </summary>
	public enum FadingStatus
	{
		none,
		goingIn,
		goingOut
	}
}

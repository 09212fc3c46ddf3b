namespace IFSCL.Programs
{
	/// <summary>
	/// State of a force field; Activated and activated are the same state.
	/// </summary>
	public enum ForceFieldState
	{
		activated,
		Activated = activated
	}
}

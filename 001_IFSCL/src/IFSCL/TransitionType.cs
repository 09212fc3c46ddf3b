namespace IFSCL
{
	/// <summary>
	/// Animations of the loading screen's end.
	/// </summary>
	public enum TransitionType
	{
		TransitionB
	}
}

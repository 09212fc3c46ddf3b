namespace IFSCL.Programs
{
	/// <summary>
	/// Names of the displayable location markers.
	/// </summary>
	public enum LocDisplayable
	{
		findMeA,
		findMeB,
		findMeC
	}
}

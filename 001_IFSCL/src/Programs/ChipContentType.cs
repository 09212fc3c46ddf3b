namespace IFSCL.Programs
{
	/// <summary>
	/// What a locator chip is calibrated on.
	/// </summary>
	public enum ChipContentType
	{
		ARTHUR,
		TOUR
	}
}

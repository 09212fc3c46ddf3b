namespace IFSCL.Programs
{
	/// <summary>
	/// What blocks a communication card.
	/// </summary>
	public enum BlocageType
	{
		none,
		blackCloud,
		supersmoke,
		prisoner,
		newIceProof,
		oldIceProof
	}
}

namespace IFSCL.Programs
{
	/// <summary>
	/// Kind of call a virtual com window makes.
	/// </summary>
	public enum CallType
	{
	}
}

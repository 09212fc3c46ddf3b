namespace IFSCL.Programs
{
	/// <summary>
	/// Origin of a code block in a software.
	/// </summary>
	public enum ECodeBlockType
	{
		User
	}
}

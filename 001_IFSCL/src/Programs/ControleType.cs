namespace IFSCL.Programs
{
	/// <summary>
	/// Who controls a warrior; NULL is nobody.
	/// </summary>
	public enum ControleType
	{
		NULL
	}
}

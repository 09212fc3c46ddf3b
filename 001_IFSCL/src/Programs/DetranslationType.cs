namespace IFSCL.Programs
{
	/// <summary>
	/// Way a unit is detranslated from a replika.
	/// </summary>
	public enum DetranslationType
	{
		normal
	}
}

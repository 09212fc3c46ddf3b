namespace IFSCL.Programs
{
	/// <summary>
	/// The four surface sectors by name; the files name the ice sector lake too.
	/// </summary>
	public enum TerritoireChoix
	{
		ice,
		mountain,
		forest,
		desert,
		lake = ice
	}
}

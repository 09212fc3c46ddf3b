namespace IFSCL
{
	/// <summary>
	/// Paths of the game's files.
	/// </summary>
	public static class Filepaths
	{
	}
}

namespace IFSCL
{
	/// <summary>
	/// Attributes of the game's objects.
	/// </summary>
	public static class Attributs
	{
	}
}

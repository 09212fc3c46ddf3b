namespace IFSCL
{
	/// <summary>
	/// The assets of the cinematics.
	/// </summary>
	public static class CinematicAssetManager
	{
	}
}

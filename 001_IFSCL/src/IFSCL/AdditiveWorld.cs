namespace IFSCL
{
	/// <summary>
	/// Scenes loaded on top of the game scene.
	/// </summary>
	public enum AdditiveWorld
	{
		Ch00_ESCAPE
	}
}

namespace IFSCL
{
	/// <summary>
	/// Voices of the game's characters.
	/// </summary>
	public static class VoiceID
	{
	}
}

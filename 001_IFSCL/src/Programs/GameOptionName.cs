namespace IFSCL.Programs
{
	/// <summary>
	/// Game options with levels, read through LevelableOption.
	/// </summary>
	public enum GameOptionName
	{
		TowerSpecialSecure,
		XanafieCorrectiveForce,
		semiprotectionJournal
	}
}

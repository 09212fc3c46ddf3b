namespace IFSCL
{
	/// <summary>
	/// The files name some values under several names; those names share one value.
	/// </summary>
	public enum WorldType
	{
		INEXISTANT,
		Lyoko,
		EARTH,
		FORET,
		MONTAGNES,
		DESERT_GLACE,
		OMEGA,
		FUTUR,
		SWA,
		ishi,
		foreest = FORET
	}
}

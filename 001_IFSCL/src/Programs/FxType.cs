namespace IFSCL.Programs
{
	/// <summary>
	/// Visual effects played on the virtual map.
	/// </summary>
	public enum FxType
	{
		ENERGY_TRANSM,
		actionCardLoc,
		electroShield,
		explosionMinis
	}
}

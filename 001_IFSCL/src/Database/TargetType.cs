namespace IFSCL.Database
{
	/// <summary>
	/// The files name some values under several names; those names share one value.
	/// </summary>
	public enum TargetType
	{
		Self,
		SelfAOE,
		A_Ally,
		A_Enemy,
		AllAllyHPAug,
		AoE,
		AoE_Ally,
		Cleanse,
		Multi,
		SelfEnnemyAOE,
		AoE_Self = SelfAOE
	}
}

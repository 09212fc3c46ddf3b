/*
 * Keys of the balance table; each of the six has one entry in GameBalanceREF.liste.
 */
namespace IFSCL.Database
{
	public enum GameBalanceType
	{
		TimeRemainingAdded,
		boucleMemoire,
		codeLiberatorUseTime,
		netHackPasswordCrackTime,
		skidFinalizationTimer,
		slowdown_baseSlowdownDuration
	}
}

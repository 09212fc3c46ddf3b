/*
 * Tower attack kinds: none means no attack, and the rest split into direct or indirect.
 */
namespace IFSCL
{
	public enum TowerAttackType
	{
		none,
		COUNTER,
		ABSOLUTE_VIRUS,
		DESTABILIZE_1,
		DIGITAL_SEA,
		HYDRO_ANNIHILATION,
		MANAGMENT,
		SCANNER,
		Eletro_VirusEletromagnetico_LaserArrow_Call,
		multiC_swarmOfRats_call,
		XCM_detectPresenceNearLyokoGuerrier,
		RM1_ReplikaFactoryCall
	}
}

/*
 * Transition states of a guide; None and Default are both zero, and IsThereFalling treats OnChute
 * and ChuteDansCyberSea as falling.
 */
namespace IFSCL.VirtualWorld
{
	public enum LgTransitions
	{
		None,
		Default = None,
		virtualizing,
		Devirt,
		Destruc,
		Teleportation,
		OnChute,
		ChuteDansCyberSea,
		EntreeVortexChute,
		EntreeVortexGlisser,
		EntreeVortexFinTimeSkip,
		inGaveJumper,
		inOverdrive,
		inSkidPod,
		seaLinkVehicle,
		PLUG_UDSV,
		BLOCKED_IN_PODS,
		TRANSFORMING_IN_PODS,
		SKID_ENTER_MATER_TUNNEL,
		SKID_EXIT_MATER_TUNNEL,
		SKID_ACTIVATE_BOB_WHEELS,
		SKID_ACTIVATE_EVO_QUAD_WHEELS
	}
}

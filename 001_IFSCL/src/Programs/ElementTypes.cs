/*
 * Each kind takes the next value in declaration order, so inserting a name shifts every later
 * value; only NOTHING shares one.
 */
namespace IFSCL.Programs
{
	/// <summary>
	/// Kinds of elements placed in virtual sectors and replika factories; none and NOTHING are no
	/// element.
	/// </summary>
	public enum ElementTypes
	{
		none,
		NOTHING = none,
		ATTEE_STANDALONE,
		BLOCKADE,
		DoorFrame,
		/// <summary>
		/// The emplacement and bridge kinds share the same seven suffixes, in the same order.
		/// </summary>
		EMPLACEMENTS_AERO,
		EMPLACEMENTS_HYDRO,
		EMPLACEMENTS_MYST,
		EMPLACEMENTS_SUMMONER,
		EMPLACEMENTS_TEMPESTEUR,
		EMPLACEMENTS_ULTIMATE,
		EMPLACEMENTS_V_GARE,
		ENERGYCORE,
		LE_LYOKOGUERRIERCRD,
		LYOKO_WARRIOR,
		MAIN_TIMER,
		PLATFORM,
		PONT_AERO,
		PONT_HYDRO,
		PONT_MYST,
		PONT_SUMMONER,
		PONT_TEMPESTEUR,
		PONT_ULTIMATE,
		PONT_V_GARE,
		/// <summary>
		/// The ReplikaFactory kinds are kept together, in alphabetical order.
		/// </summary>
		ReplikaFactoryAnomaly,
		ReplikaFactoryDoor,
		ReplikaFactoryElevator,
		ReplikaFactoryFirewall,
		ReplikaFactoryGenerator,
		ReplikaFactoryLadder,
		ReplikaFactoryRebootPoint,
		ReplikaFactoryRecyclingUnit,
		ReplikaFactoryRkBarricade,
		ReplikaFactoryShutterDoor,
		ReplikaFactoryStairUp,
		ReplikaFactoryTerminal,
		ReplikaFactoryTranslationRoom,
		ReplikaFactoryTransmitter,
		TOUR,
		epsilon,
		guide,
		porteEntree,
		scannablePlanExterior,
		tempWormholeRoom,
		tunnel
	}
}

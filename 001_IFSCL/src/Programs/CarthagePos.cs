/*
 * Positions inside Carthage; core and Maze are aliases of CORE_ROOM and maze.
 */
namespace IFSCL.Programs
{
	public enum CarthagePos
	{
		none,
		surface,
		onSouthLevel,
		interior_bridge,
		DOME_BRIDGE,
		DOME_WALKWAY,
		CORE_ROOM,
		core = CORE_ROOM,
		j_coreGossamer,
		maze,
		Maze = maze,
		hall,
		turbo,
		pods,
		outDoseOfPod,
		inTeleporter
	}
}

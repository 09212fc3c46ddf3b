/*
 * Teleport sound choices: Door is 0 and ThroughMetal is 1.
 */
namespace IFSCL
{
	public enum TeleportSound
	{
		Door,
		ThroughMetal
	}
}

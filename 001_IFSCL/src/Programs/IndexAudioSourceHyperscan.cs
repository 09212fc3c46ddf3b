/*
 * Hyperscan audio source index enum; its one member is loop.
 */
namespace IFSCL.Programs
{
	public enum IndexAudioSourceHyperscan
	{
		loop
	}
}

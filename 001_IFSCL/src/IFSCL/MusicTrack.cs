/*
 * Two named music track values, with no behaviour attached to them.
 */
namespace IFSCL
{
	public enum MusicTrack
	{
		S_tension_normal,
		scriptDefrag
	}
}

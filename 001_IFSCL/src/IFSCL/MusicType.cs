/*
 * Four named music category values, with no behaviour attached to them.
 */
namespace IFSCL
{
	public enum MusicType
	{
		music,
		musicLyoko,
		fx,
		Special
	}
}

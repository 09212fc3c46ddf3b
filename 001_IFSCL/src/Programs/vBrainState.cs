/*
 * Six brain states; Locked is 0, so an unset field reads Locked.
 */
namespace IFSCL.Programs
{
	public enum vBrainState
	{
		Locked,
		Memory,
		AncientMemory,
		Suspended,
		XanaTookIt,
		Dead,
	}
}

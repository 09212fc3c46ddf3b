/*
 * Eight named inventory values, with no behaviour attached to them.
 */
namespace IFSCL
{
	public enum Inv
	{
		item,
		keyCard,
		cd_floppy,
		liberatorCD,
		cdUraniumEarth,
		cdUraniumEarthQQ,
		GPSCLI,
		SourcePCWindows10
	}
}

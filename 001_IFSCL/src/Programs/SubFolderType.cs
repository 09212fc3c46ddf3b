/*
 * Sub-folder kinds; NULL aliases all and VPack aliases VPacks, sharing their values.
 */
namespace IFSCL.Programs
{
	public enum SubFolderType
	{
		all,
		NULL = all,
		Origin,
		Scans,
		VPacks,
		VPack = VPacks,
		Others,
		CodeblockData,
		TchatMessage,
		Recup,
		EarthBrowser,
		JOURNAUX_FAV_STY,
	}
}

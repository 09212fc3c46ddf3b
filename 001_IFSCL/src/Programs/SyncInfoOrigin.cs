/*
 * Origins of a sync info; several names alias one value, such as wb, Web and Internet for
 * webBrowser.
 */
namespace IFSCL.Programs
{
	public enum SyncInfoOrigin
	{
		webBrowser,
		wb = webBrowser,
		Web = webBrowser,
		Internet = webBrowser,
		superscan,
		SuperSonar = superscan,
		hyperscan,
		HyperScan = hyperscan,
		MacroCodeEditor,
		fromTransfert = MacroCodeEditor,
		VLPsearchWord,
		TV = VLPsearchWord,
		FD_DRIVE_TO_ORIGIN,
	}
}

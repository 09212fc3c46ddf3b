/*
 * Where a diary comes from; Franz is an alias of franz.
 */
namespace IFSCL.Programs
{
	public enum DiarySource
	{
		franz,
		Franz = franz,
		FOXIT,
		IN_COMPUTER,
		STOCKAGE_DECODEUR,
	}
}

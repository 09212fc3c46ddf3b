/*
 * Text keys held as constants; each value equals its constant's name, as in Ls, where nameof gives
 * the same result.
 */
namespace IFSCL.Programs
{
	public static class Lw
	{
		public const string checkingXStarted = "checkingXStarted";
		public const string checkingXStopped = "checkingXStopped";
		public const string dataSource = "dataSource";
		public const string firstLoadingRequired = "firstLoadingRequired";
		public const string lyokog = "lyokog";
		public const string operationAlreadyStarted = "operationAlreadyStarted";
		public const string readyToBurn = "readyToBurn";
		public const string waitDataSyncShort = "waitDataSyncShort";
	}
}

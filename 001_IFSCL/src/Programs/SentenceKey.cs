/*
 * String constants, each equal to its own name, so that callers use a compiler-checked name rather
 * than a raw literal key for the sentence table.
 */
namespace IFSCL.Programs
{
	/// <summary>
	/// Keys of the sentence table.
	/// </summary>
	public static class SentenceKey
	{
		public const string cannotFoundTargetX = "cannotFoundTargetX";
		public const string devirtInProcess = "devirtInProcess";
		public const string dnaIssueRevirtFrontNeeded = "dnaIssueRevirtFrontNeeded";
		public const string impoDiffvirtInProgress = "impoDiffvirtInProgress";
		public const string impoRevirtInProgress = "impoRevirtInProgress";
		public const string impoScanInProgress = "impoScanInProgress";
		public const string impoVirtInProgress = "impoVirtInProgress";
		public const string indispoTourX = "indispoTourX";
		public const string notAvailableViaRemote = "notAvailableViaRemote";
		public const string targetXisntDockedTower = "targetXisntDockedTower";
	}
}

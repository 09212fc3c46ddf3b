namespace IFSCL
{
	/// <summary>
	/// Progress of a code being written or compiled. The files name some values under several names; those names share one value.
	/// </summary>
	public enum CodingStatus
	{
		NotReady,
		STARTED,
		uncoded,
		coded,
		STRUCT,
		AutoSolving,
		Error,
		HasExploitWarnings,
		NeedsRevision,
		Active = STARTED,
		ReadyToSyncCompilation = uncoded,
		COMPLETED = coded,
		Compiled = coded
	}
}

namespace IFSCL.UI
{
	/// <summary>
	/// Markers the agenda shows for running timers. A timer set under one name and shown under
	/// another (hyperscanRunning and hyperscan_end, ...) keeps one value.
	/// </summary>
	public enum AgendaTimeMarkerType
	{
		EventOnce,
		longCooldown,
		hyperscanRunning,
		hyperscan_end = hyperscanRunning,
		megascanReuse,
		megascan_ReworkedTime = megascanReuse,
		rebootAvailable,
		fenlerenAvailable,
		fenlerenCooldown = fenlerenAvailable,
		netControlAvailable,
		extrapolationStatStarted,
		finishExtrapolation = extrapolationStatStarted,
		codeLiberatorReuse,
		codeLiberatorReuse1 = codeLiberatorReuse,
		packingRunning,
		vpackExtraction = packingRunning,
		packerAutoCreateCddeliberator,
		autoCreateCDLiberator = packerAutoCreateCddeliberator,
		packerAutoCreateCdTerre,
		autoCreateCDTerre = packerAutoCreateCdTerre,
		cdInstall,
		cdBurning,
		cdBurn = cdBurning,
		kernelUpdateCompleted
	}
}

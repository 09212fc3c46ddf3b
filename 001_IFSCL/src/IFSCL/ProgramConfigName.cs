namespace IFSCL
{
	/// <summary>
	/// Configuration name of a program window; also the key of its window title. The files name some values under several names; those names share one value.
	/// </summary>
	public enum ProgramConfigName
	{
		none,
		AnomalyIdentified,
		CRYPTOSMASHER,
		CdPlayer,
		CodeLiberator,
		Codesolver,
		OVERBIKE,
		OVERBOARD,
		OVERWING,
		RESOLVE,
		Scann_Devirt,
		Scann_DiffVirt,
		Scann_transition,
		SuperScan,
		agenda,
		analyseurs,
		connexionLyoko,
		consoleCodeMCodeStruct,
		fdPlayer,
		fenetre_de_code_Terre,
		fenleren,
		fenlerenAbstention,
		fenlerenConfig,
		mapParamTour,
		netControl,
		phone,
		prgHyperscan,
		prgSupersonar,
		progConfig_VirtualBuilder,
		progGestionProceduresWeb,
		reboot,
		sanseche,
		scanClonageSimulation,
		scanMulti,
		scanVirtualBuildSimulation,
		transition,
		NONE = none,
		Null = none
	}
}

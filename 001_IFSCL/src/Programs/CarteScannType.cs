namespace IFSCL.Programs
{
	/// <summary>
	/// Kinds of scan card. The transition card goes by TRANSITION, transition, Classique,
	/// ScanTransition and FrontRevirt; the diffvirt card also by avecCarte.
	/// </summary>
	public enum CarteScannType
	{
		TRANSITION,
		transition = TRANSITION,
		Classique = TRANSITION,
		ScanTransition = TRANSITION,
		FrontRevirt = TRANSITION,
		DIFFVIRT,
		avecCarte = DIFFVIRT,
		DEVIRT,
		avecCarteEtDimension,
		standard,
		green = TRANSITION,
		physicsModel,
		ScanMalekal
	}
}

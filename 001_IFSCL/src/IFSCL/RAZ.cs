using IFSCL.UI;

namespace IFSCL
{
	/// <summary>
	/// Resets of the game state: of the scene in place, by Fenleren, of the transfers.
	/// </summary>
	public static class RAZ
	{
		public static bool isRestarting;
		public static bool isDoingFENLEREN;

		/// <summary>
		/// Resets the scene's running state in place: the programs and desks stay, the procedures,
		/// transfers, battles, calls, shells and popups end.
		/// </summary>
		public static void QuickSceneRAZ()
		{
			isRestarting = true;
			try
			{
				ResetInPlace();
				while (PopupManager.IsTherePopupActivated()) PopupManager.Close();
			}
			finally
			{
				isRestarting = false;
			}
		}

		/// <summary>
		/// The reset after a return to the past: the running state ends as in a scene reset, and the
		/// programs that keep a state across the rewind reset it.
		/// </summary>
		public static void ByFenleren(int _dayFragmentsRemoved)
		{
			isDoingFENLEREN = true;
			try
			{
				ResetInPlace();
				ProgramsBridge.rebootRazFromFenlerenSC();
				ProgramsBridge.megascanRazFromFenlerenSC();
				ProgramsBridge.transferBarRaz(true);
				ProgramsBridge.carthageCoreStatusRazFromFenlerenSC();
			}
			finally
			{
				isDoingFENLEREN = false;
			}
		}

		static void ResetInPlace()
		{
			ProgramsBridge.gestionnaireProceduresRazAll();
			ProgramsBridge.diffVirtRaz();
			Transferts();
			ProgramsBridge.combatRazAll(false);
			ProgramsBridge.telephoneRazAll(true);
			ProgramsBridge.virtualShellRazAll(true);
		}

		/// <summary>
		/// Empties the transfer lists, then the link window shows them empty.
		/// </summary>
		public static void Transferts()
		{
			VarG.scanliste.Clear();
			VarG.virtingliste.Clear();
			VarG.devirtliste.Clear();
			VarG.revirtliste.Clear();
			VarG.transfertliste.Clear();
			VarG.wanabeTransfListe.Clear();
			TransfertsMIN_NoClear();
		}

		/// <summary>
		/// The link window shows the transfer lists and scanners as they stand.
		/// </summary>
		public static void TransfertsMIN_NoClear()
		{
			ProgramsBridge.transitionOnRAZlistsSC();
			ProgramsBridge.transitionOnRAZscannersSC();
		}
	}
}

using IFSCL.RealWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The virtual com: a call with Aelita while she is virtualized in a tower; the window shows
	/// her face through the VirtualCom3D view.
	/// </summary>
	public class PrgVirtualCom : ProgramsF<FVirtualComPrefab>
	{
		static readonly string[] cmdNames = { "vcom" };

		/// <summary>
		/// vcom (and vcom.min|max) on the desk in use, when the virtual com is installed there.
		/// </summary>
		public static bool CheckCMDmultiple(CmdContext c)
		{
			if (c.cutDebut != "vcom" || !CheckInstall<PrgVirtualCom>(Pupitre.GetCurrentlyUsedOS()))
			{
				return false;
			}

			ExecuteFromCMD(c.cutValeur0, c.cutDebut);
			return true;
		}

		/// <summary>
		/// The bare word opens or closes the call; min and max act on the window; any other word is
		/// incorrect.
		/// </summary>
		public static void ExecuteFromCMD(string cutValeur0, string cutDebut)
		{
			PrgVirtualCom virtualCom = GetAByOS<PrgVirtualCom>(Pupitre.GetCurrentlyUsedOS());
			if (virtualCom.OnCmd_Basic(cmdNames, cutDebut, cutValeur0, cutValeur0 == "" ? 1 : 2, false) != CmdState.True)
			{
				MSG.PrintIncorrect();
			}
		}

		/// <summary>
		/// A call the story starts: the window opens without messages.
		/// </summary>
		public void ExecuteCall_Indiv(CallType callType)
		{
			Execution(false);
		}

		public override void OnOpenStarted(bool direct)
		{
			VirtualCom3D.Instance.Show(direct);
		}

		public override void OnCloseFinished()
		{
			VirtualCom3D.Instance.Hide(true);
		}
	}
}

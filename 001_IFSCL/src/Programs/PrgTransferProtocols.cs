/*
 * Handles the transfer protocols window and its terminal command. CheckCMDmultiple accepts four
 * spellings of the command name, but only while Windows is the OS in use, and passes the tokens to
 * ExecuteFromCMD. ExecuteFromCMD checks the install, the min/max handling, the open/close toggle
 * and the mode sub-command in that order. SetMode_Virtual stores the chosen mode in otherData and
 * refreshes the view.
 */
using DG.Tweening;
using IFSCL.Database;
using IFSCL.Save;
using UnityEngine;

using static IFSCL.MSG;
using static IFSCL.BanqueSonore;
using static IFSCL.RealWorld.Pupitre;
using static IFSCL.VarG;
using static IFSCL.Programs.ProgramsF;
using static DataBase;

namespace IFSCL.Programs
{
	public class PrgTransferProtocols : ProgramsF<FTransferProtocolsPrefab>
	{
		public static bool CheckCMDmultiple(CmdContext c)
		{
			var s = c.cmdValues;
			var a = c.cutDebut;
			var b = c.cutValeur0;
			var _i = c.cutValeur1;

			
			if (a == "transfptc" || a == "tprotocols" || a == "transferprotocols" || a == "transfertprotocols")
			{
				// Returns false when the name does not match or Windows is not the OS in use.
				if (GetCurrentlyUsedOS() == OSTarget.Windows)
				{
					ExecuteFromCMD(b, s, _i);
					return true;
				}
			}
			return false;
		}
		public override void OnOpenCall()
		{
			
		}
		public override void OnOpenFinished(bool direct)
		{
			
		}

		public override void OnCloseStarted(bool direct = false)
		{
			
		}

		public void SetMode_Virtual(bool onOff, bool withMSG)
		{
			// The message prints only when withMSG is set and the mode actually changes. The value
			// is stored and the view is refreshed either way.
			if (withMSG)
			{
				if (otherData.transferPtcModeVirtual != onOff)
				{
					if (onOff)
						PrintWord("transfptc_virtual");
					else
						PrintWord("transfptc_terrestrial");
				}
			}
			otherData.transferPtcModeVirtual = onOff;
			graph.UpdateOnChange(false);
			graph.LogHistory("");
		}



		/// <summary>
		/// With one token, the command opens or closes the window. With more tokens, the window
		/// must already be open. The only sub-command taken is 'mode' with exactly three tokens: v,
		/// virtual or virtuel selects virtual, and t, terrestrial or terrestre selects terrestrial.
		/// For example, 'transfptc mode t' calls SetMode_Virtual(false, true). Any other input
		/// prints the incorrect-command message.
		/// </summary>
		public static void ExecuteFromCMD(string cutValeur0, string[] cmdValues, string cutValeur1)
		{
			var prg = GetAByOS<PrgTransferProtocols>(GetCurrentlyUsedOS(), false);
			if (!prg.installed)
			{
				PrintIncorrect();
				return;
			}
			Debug.Log("ExecuteFromCMD");
			if (prg.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return;
			if (cmdValues.Length == 1)
			{
				Debug.Log("try execute/close transfer protocols");
				prg.ExecuteOrClose();
				return;
			}
			if (!prg.IsOpen(false))
			{
				prg.PrintNotOpened();
				return;
			}
			
			if (cmdValues.Length == 3 && cutValeur0 == "mode")
			{
				if (cutValeur1 == "v" || cutValeur1 == "virtual" || cutValeur1 == "virtuel")
				{
					prg.SetMode_Virtual(true, true);
					return;
				}
				if (cutValeur1 == "t" || cutValeur1 == "terrestrial" || cutValeur1 == "terrestre")
				{
					prg.SetMode_Virtual(false, true);
					return;
				}
			}
			
			PrintIncorrect();
		}

		public override void Execution(bool _withErrorMessage = true, bool _direct = false)
		{
			// Passes direct as false to the base, whatever _direct holds.
			base.Execution(_withErrorMessage, false);
		}

		protected override void SuiteExecution(bool _withErrorMessage = true, bool direct = false)
		{
			base.SuiteExecution(_withErrorMessage, direct);
		}
	}
}

/*
 * Handles the remote status program. It parses its console command aliases, and it mirrors program
 * installs onto the OS this instance targets. On install, each installed console program with a
 * remote feature gets its same-named counterpart on the target OS installed. HasRemoteFeature
 * counterparts come from programs and use InstallThroughRemote; HasFullRemoteFeature counterparts
 * come from programsFRP and use Install. Uninstall removes those counterparts first, except on
 * LYOKO, then uninstalls itself.
 */
using System.Collections.Generic;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using EvdevoTools;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PrgRemoteStatus : ProgramsF<FRemoteStatusPrefab>
	{
		/// <summary>
		/// Returns true when the command was consumed here and false to let other handlers try.
		/// With the DLC-deactivated constant on, it shows an error bubble and still returns true.
		/// Example: "remotestatus" alone has one value and toggles the window, while "remotestatus
		/// x" passes "x" and the value count to OnCmd_MinMax.
		/// </summary>
		public static bool CheckCMDmultiple(CmdContext c)
		{
			OSTarget os = c.os;
			string[] cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			// Four aliases are accepted for the same command.
			if (cutDebut == "remotestatus" || cutDebut == "remoteaccess" || cutDebut == "remotecontrol" || cutDebut == "controledistant")
			{
				if (!ProgramsF.CheckInstall<PrgRemoteStatus>(os))
				{
					return false;
				}
				if (StoryConstantList.GetREF(StoryConstantType.isDLC_RemoteStatusDeactivated, null).IsOn())
				{
					BubbleThoughtManager.Call(BubbleT.botError, "", "", "", "", false);
					return true;
				}
				PrgRemoteStatus prgRemoteStatus = ProgramsF.GetAByOS<PrgRemoteStatus>(os, false);
				if (cmdValues.Length == 1)
				{
					prgRemoteStatus.ExecuteOrClose();
					return true;
				}
				if (prgRemoteStatus.OnCmd_MinMax(cutValeur0, cmdValues.Length))
				{
					return true;
				}
			}
			return false;
		}
		public override void Install(bool direct)
		{
			base.Install(direct);
			// Mirrors every already installed remote-capable console program as soon as this
			// program is installed.
			foreach (ProgramsF af in PupitreSc.instance.programs)
			{
				this.SyncSpecificInstall(af, direct);
			}
		}
		public void SyncSpecificInstall(ProgramsF af, bool direct)
		{
			// Nothing is mirrored unless both this program and the source are installed.
			// Counterparts match on their untranslated names, and ones already installed are
			// skipped, so repeated calls install nothing twice.
			if (!this.installed || !af.installed)
			{
				return;
			}
			if (af.remoteFeature == RemoteFeatureType.HasRemoteFeature)
			{
				DebugLogList.LogInstall("SyncSpecificInstall (hasRemoteFeature) " + af.GetFenetre_OriginalName() + " on " + this.osTarget.ToString());
				foreach (ProgramsF program in Pupitre.GetByOS(this.osTarget).programs)
				{
					if (!program.installed && program.GetFenetre_OriginalName() == af.GetFenetre_OriginalName())
					{
						DebugLogList.LogInstall("Install through remote installed program in SC on " + this.osTarget.ToString() + VarG.twoPoints + program.GetFenetre_TranslatedName());
						program.InstallThroughRemote();
					}
				}
			}
			// A program has a single remoteFeature value, so at most one of the two branches runs
			// for it.
			if (af.remoteFeature == RemoteFeatureType.HasFullRemoteFeature)
			{
				DebugLogList.LogInstall("SyncSpecificInstall (hasFullRemoteFeature) " + af.GetFenetre_OriginalName() + " on " + this.osTarget.ToString());
				foreach (ProgramsFRP programsFRP in Pupitre.GetByOS(this.osTarget).programsFRP)
				{
					if (!programsFRP.installed && programsFRP.GetFenetre_OriginalName() == af.GetFenetre_OriginalName())
					{
						DebugLogList.LogInstall("Install through remote installed program in SC on " + this.osTarget.ToString() + VarG.twoPoints + programsFRP.GetFenetre_TranslatedName());
						programsFRP.Install(direct);
					}
				}
			}
		}
		public override void Uninstall(bool direct = false)
		{
			// A LYOKO target keeps its mirrored programs. Other targets remove them while this
			// program is still installed, then call the base uninstall.
			if (this.osTarget != OSTarget.LYOKO)
			{
				foreach (ProgramsF programsF in PupitreSc.instance.programs)
				{
					if (programsF.remoteFeature == RemoteFeatureType.HasRemoteFeature)
					{
						foreach (ProgramsF localProgram in Pupitre.GetByOS(this.osTarget).programs)
						{
							if (localProgram.installed && localProgram.GetFenetre_OriginalName() == programsF.GetFenetre_OriginalName())
							{
								localProgram.UninstallThroughRemote();
							}
						}
					}
					if (programsF.remoteFeature == RemoteFeatureType.HasFullRemoteFeature)
					{
						foreach (ProgramsFRP programsFRP in Pupitre.GetByOS(this.osTarget).programsFRP)
						{
							if (programsFRP.installed && programsFRP.GetFenetre_OriginalName() == programsF.GetFenetre_OriginalName())
							{
								programsFRP.Uninstall(direct);
							}
						}
					}
				}
			}
			base.Uninstall(direct);
		}
		public static void OnUpdatePrograms_InstallStatus()
		{
			// Refreshes the text on the SC, LYOKO, LM, LBD, LP and ALLSIDE instances.
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.SC, false).graph.UpdateTXT_Temp();
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.LYOKO, false).graph.UpdateTXT_Temp();
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.LM, false).graph.UpdateTXT_Temp();
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.LBD, false).graph.UpdateTXT_Temp();
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.LP, false).graph.UpdateTXT_Temp();
			ProgramsF.GetAByOS<PrgRemoteStatus>(OSTarget.ALLSIDE, false).graph.UpdateTXT_Temp();
		}
		public override void OnOpenStarted(bool direct)
		{
			// A direct open jumps to the end of the animation (time 1); otherwise it starts at 0.
			// Speed 0 holds the animation until OnOpenFinished sets it to 1.
			if (direct)
			{
				this.graph.mainAnm.Play("ConsoleCodeAnm", -1, 1f);
			}
			else
			{
				this.graph.mainAnm.Play("ConsoleCodeAnm", -1, 0f);
			}
			this.graph.mainAnm.speed = 0f;
			this.graph.Initialisation();
			this.graph.UpdateTXT_Temp();
		}
		public override void OnOpenFinished(bool direct)
		{
			this.graph.mainAnm.speed = 1f;
			this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.consoleCodeInit, 1f);
		}
		public ConfigConsoleType configConsole;
		public List<ProgramsF> etapes = new List<ProgramsF>();
	}
}

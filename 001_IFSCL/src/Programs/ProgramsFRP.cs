/*
 * Wraps a program so it can also appear on another OS target's console, and tracks the install
 * state of each wrapper. Every wrapper that is built joins a static registry and is added to its
 * target console's program list. When the closest console changes, the bridge callback moves the
 * windows of installed wrappers to that console, or moves every window in split screen. Install
 * and Uninstall flip the flag and refresh the remote status. They then move the window onto the
 * current console, or off it, when that console matches the target.
 */
using IFSCL.RealWorld;
using EvdevoTools;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace IFSCL.Programs {
public class ProgramsFRP : IProgramFRP {
	public static readonly List<ProgramsFRP> liste = new List<ProgramsFRP>();
	public ProgramsF linkedProgram;
	public OSTarget osTarget;
	public bool installed;

	#pragma warning disable IDE0051
	/// <summary>
	/// Runs after the first scene loads to hook the static registry into the ProgramsBridge
	/// callbacks.
	/// </summary>
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
	private static void RegisterProgramsBridge() {
		ProgramsBridge.programsFRPClearListe = () => { liste.Clear(); };
		ProgramsBridge.onClosestChangedMoveFenetres = (Pupitre _pp) => {
			foreach (var item in liste) {
				// Split screen moves every registered window, whatever its target or install
				// state.
				if (_pp.infos.osTarget == OSTarget.splitScreen) { item.linkedProgram.MoveFenetre(_pp); continue; }
				if (item.osTarget == _pp.infos.osTarget) {
					// Programs limited to branching follow only when the target is satelliteDes
					// and the Lp console is branched.
					if (!item.linkedProgram.hasBranchingSC_Only ||
					(_pp.infos.osTarget == OSTarget.satelliteDes && PupitreLp.instance.branchedToSc)) {
						if (item.installed) {
							EvdevoTools.DebugLogList.LogWindows("frp: " + item.GetFenetre_TranslatedName() + " is installed on" + _pp.name);
							item.linkedProgram.MoveFenetre(_pp);
						}
					}
				}
			}
		};
	}
	#pragma warning restore IDE0051

	IProgram IProgramFRP.linkedProgram { get { return linkedProgram; } }
	OSTarget IProgramFRP.osTarget { get { return osTarget; } }
	bool IProgramFRP.installed { get { return installed; } }


	public string GetFenetre_TranslatedName() {
		return linkedProgram.GetFenetre_TranslatedName();
	}
	public string GetFenetre_OriginalName() {
		return linkedProgram.GetFenetre_OriginalName();
	}

	public void Install(bool direct = false) {
		if (!installed) {
			installed = true;
			DebugLogList.LogInstall("Install_fullRemote " + linkedProgram.GetFenetre_TranslatedName() + " on " + osTarget.ToString());
			PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
			if(linkedProgram != null) {
				//Open Fenetre if on current OS
				if (Pupitre.GetClosest() != null && Pupitre.GetClosestOs() == osTarget) {
					linkedProgram.MoveFenetre(Pupitre.GetClosest());
				}
			}
		}
	}
	public void Uninstall(bool direct = false) {
		if (installed) {
			installed = false;
			DebugLogList.LogInstall("Uninstall_fullRemote  " + linkedProgram.GetFenetre_TranslatedName() + " from " + osTarget.ToString());
			PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
			if (linkedProgram != null) {
				//Close Fenetre if on current OS
				if (Pupitre.GetClosest() != null && Pupitre.GetClosestOs() == osTarget) {
					// Sends the window back to the console of the program's own OS target.
					linkedProgram.MoveFenetre(Pupitre.GetByOS(linkedProgram.osTarget));
				}
			}
		}
	}
	public int GetFenetreId() {
		return linkedProgram.GetFenetreId();
	}
	public bool IsOpen() {
		return linkedProgram.IsOpen(false);
	}
	public static void Raz_FromRestart() {
		liste.Clear();
	}
	public void UpdateSoundMuting() {
		linkedProgram.UpdateSoundMuting();
	}
	public ProgramsFRP(ProgramsF _SCref, OSTarget _osTarget) {
		this.osTarget = _osTarget;
		this.linkedProgram = _SCref;
		// This check stops the same instance from being registered twice.
		if (!liste.Contains(this)) {
			liste.Add(this);
		}
		Pupitre.GetByOS(this.osTarget).AddProgram(this);
	}

	public static ProgramsFRP GetP_FRP_ByOS<T>(OSTarget _osTarget, bool canBeNull = false) {
		// Looks up the program by type on the console for the given OS target, passing canBeNull
		// through.
		return (ProgramsFRP)Pupitre.GetByOS(_osTarget).GetProgramFRP<T>(canBeNull);
	}
	public static ProgramsFRP GetA_FRP_ByCurrentOS<T>(bool canBeNull = false) {
		if(Application.isEditor && Pupitre.GetClosest() == null) {
			Debug.LogError("Closest Pupitre is UNKNOWN");
		}
		return (ProgramsFRP)Pupitre.GetClosest().GetProgramFRP<T>(canBeNull);
	}


}
}

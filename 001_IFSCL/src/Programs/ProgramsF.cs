/*
 * Builds and runs the shared base for every program window on the consoles: a static registry
 * `liste` is filled by `CreateAll` from the program configuration enum, one instance per
 * configured OS and instance count, and each instance is later bound to an instantiated window
 * frame whose Fenetre does the on-screen work. The steps must run in order: `Init` registers the
 * instance and fixes its wUUID, then `CreateAll` instantiates frames, awaits every `Fenetre.Init`
 * task, and only then calls `OnAllPrgCreated` and raises the `ProgramsBridge` loaded flags.
 * Instances forward most window actions (open, close, focus, resize, sound) to their Fenetre and
 * offer virtual hooks for subclasses. Static helpers drive behaviour across programs: keyboard
 * focus cycling, install and remote sync, closing and staged reopening on reboot, restoring saves
 * by wUUID, and the bridge delegates registered once a scene has loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DG.Tweening;
using IFSCL.AbstractWorld;
using EvdevoTools;
using IFSCL.Cutscenes;
using IFSCL.Save;
using IFSCL.UI;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// Each instance is one program on one OS. Its state is split between this object (install
	/// flag, open/close state, story locks) and the bound Fenetre, which stays null until
	/// `CreateWindow` runs, so any member that dereferences `fenetre` needs `CreateAll` to have got
	/// that far for this instance.
	/// </summary>
	public abstract class ProgramsF : IProgram, IProgramTimers
	{
		/// <summary>
		/// Explicit interface members expose the public fields unchanged, so code holding only an
		/// `IProgram` reads the same values.
		/// </summary>
		bool IProgram.installed
		{
			get => installed;
		}

		OSTarget IProgram.osTarget
		{
			get => osTarget;
		}

		RemoteFeatureType IProgram.remoteFeature
		{
			get => remoteFeature;
		}

		/// <summary>
		/// Changed only by the `Install`/`Uninstall` paths and their remote variants, which
		/// `LoadPrgSave` also goes through when restoring a save.
		/// </summary>
		public bool installed;
		/// <summary>
		/// Taken from `Init` argument 7 and written again by `CreateWindow`; it decides which
		/// install path is allowed and whether remote proxies and indicators exist.
		/// </summary>
		public RemoteFeatureType remoteFeature;

		/// <summary>
		/// Null from construction until `CreateWindow`; set from the frame's Fenetre component.
		/// </summary>
		Fenetre fenetre;
		public GameObject fGameObject;
		/// <summary>
		/// Copied from `reset_LYOKOCONNECTneed` in `CreateWindow`, so `Execution` ignores the Lyoko
		/// requirement until then.
		/// </summary>
		bool needLyokoConnect;
		public KFocusType keyboardFocusType;
		public EnergieNeeder energyProfile;

		public OSTarget osTarget;
		public AudioSource audioSourceFenetre;
		/// <summary>
		/// The `reset_*` fields keep the `Init` arguments until `CreateWindow` hands them to
		/// `Fenetre.Init`; `reset_Nfenetre` also serves as the config identity for wUUIDs and for
		/// uninstalling sibling instances.
		/// </summary>
		float reset_crdX;
		float reset_crdY;
		bool reset_LYOKOCONNECTneed;

		ProgramConfigName reset_Nfenetre;
		/// <summary>
		/// Set in the Fenetre init callback to the most recently completed window; `CreateAll` only
		/// reads it when it logs a null registry entry.
		/// </summary>
		public static ProgramsF lastAf;
		/// <summary>
		/// Raised in `Init` when the agenda program registers, and lowered again by
		/// `RazAllPrg_FromRestart`.
		/// </summary>
		public static bool firstLoadReady;

		/// <summary>
		/// The registry order is the order of `Init` calls. That order matters to `GiveFocus`
		/// cycling, to `CloseAll_FromFenleren` (which skips index 0) and to
		/// `GetListOfWindowPositions`.
		/// </summary>
		static readonly List<ProgramsF> liste = new List<ProgramsF>();
		/// <summary>
		/// Drives the staged reopen after a reboot: `OpenAllByReboot` launches it and each
		/// `Reboot_reOpenUpdate` tick consumes one queued entry.
		/// </summary>
		static readonly MainTimer T_PrgReopenAll = new MainTimer(nameof(T_PrgReopenAll), 0.5f);
		/// <summary>
		/// When set before `CreateAll`, every SC window gets the SansEchec frame rather than the
		/// standard or minimal one.
		/// </summary>
		public static bool sansEchecSkin = false;
		/// <summary>
		/// Three reopen queues are filled by `CloseAllByReboot`. Program instances go in the first,
		/// com cards are kept by `nom` and navskid controls by wUUID, and they are drained in that
		/// order.
		/// </summary>
		static readonly List<ProgramsF> reopenOnReboot = new List<ProgramsF>();
		static readonly List<string> reopenOnReboot_comCards = new List<string>();
		static readonly List<string> reopenOnReboot_navskids = new List<string>();
		/// <summary>
		/// Last window given focus by `GiveKeyboardFocus`; refocusing the same window skips the
		/// border highlight.
		/// </summary>
		public static ProgramsF previousF;

		/// <summary>
		/// Filled from `Init` argument 6, which `CreateAll` takes from the configuration's
		/// `requireCD`.
		/// </summary>
		public bool closeWhenNoCd = false;
		/// <summary>
		/// Must be assigned through the `setPupitreTooltip` bridge delegate before the tooltip
		/// display or hide delegates run, since both dereference it.
		/// </summary>
		public static CommonTooltip pupitreTooltip;
		/// <summary>
		/// True only for the two FENLEREN config/abstention programs; set in `CreateWindow`.
		/// </summary>
		public bool hasBranchingSC_Only = false;

		/// <summary>
		/// Runs once after the first scene loads. It fills `ProgramsBridge` with lambdas that other
		/// code calls; each lambda looks programs up when it is called, so the lambdas may be
		/// registered before `CreateAll` has built anything.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
		static void RegisterTooltipBridge()
		{
			ProgramsBridge.pupitreTooltipDisplay = (_pos, _offset, _content, _os, _cat, _oneLine, _link) =>
			{
				pupitreTooltip.DisplayForPupître(_pos, _offset, _content, _os, _cat, _oneLine, _link);
			};
			ProgramsBridge.pupitreTooltipHide = () => { pupitreTooltip.Hide(); };
			ProgramsBridge.killAllKeyboardFocus = () => { KillAllKeyboardFocus(KillKeyboardFocusOrigin.basic); };
			ProgramsBridge.freezeSounds = (_o) => { FreezeSounds(_o); };
			ProgramsBridge.programsCallPostInit = () => { CallPostInit(); };
			ProgramsBridge.programsCreateAll = () => { CreateAll(); };

			// Builds a fresh array of the listed SC programs on each call; every lookup throws or
			// fails if those programs are not yet created on the SC pupitre.
			ProgramsBridge.gameSceneLoopCacheSC = () => new IProgramTimers[]
			{
				GetA_SC<PrgFenleren>(),
				GetA_SC<PrgEnergyStat>(),
				GetA_SC<PrgXanaEarthLink>(),
				GetA_SC<PrgVirtualBuilder>(),
				GetA_SC<PrgHyperscan>(),
				GetA_SC<PrgVirtualPacker>(),
				GetA_SC<PrgTransition>(),
				GetA_SC<PrgEnergyTransm>(),
				GetA_SC<PrgSuperscan>(),
				GetA_SC<PrgJournalDecrypt>(),
				GetA_SC<PrgVirtualMap>(),
				GetA_SC<PrgGMap>(),
				GetA_SC<PrgMonoscan>(),
				GetA_SC<PrgVirtualCloning>(),
				GetA_SC<PrgVisuelAelita>(),
				GetA_SC<PrgBubbleGuardian>(),
				GetA_SC<PrgBubbleFranz>(),
				GetA_SC<PrgBubbleJeremy>(),
			};

			ProgramsBridge.programsRebootReOpenUpdate = () => { Reboot_reOpenUpdate(); };
			ProgramsBridge.programsRazAllPrgFromRestart = () => { RazAllPrg_FromRestart(); };
			// Stops the reuse cooldown timers of five SC features at once (reboot, FENLEREN,
			// megascan, net control, code liberator).
			ProgramsBridge.programsResetReuseTimersSC = () =>
			{
				GetAByOS<PrgReboot>(OSTarget.scOs).time_TillReuse.DESACTIVER();
				FenlerenCore.instance.time_TillReuse.DESACTIVER();
				GetAByOS<PrgMegascan>(OSTarget.scOs).time_TillReuse.DESACTIVER();
				GetAByOS<PrgNetControl>(OSTarget.scOs).time_TillReuse.DESACTIVER();
				GetAByOS<PrgCodeLiberator>(OSTarget.scOs).time_TillReuse.DESACTIVER();
			};
			ProgramsBridge.energyTransmUpdateBarreEnergieSC = () =>
			{
				GetA_SC<PrgEnergyTransm>().UpdateBarreEnergie();
			};
			ProgramsBridge.vehicleCompilerUpdateTimersSC = () =>
			{
				GetA_SC<PrgVehicleCompiler>().UpdateTimers();
			};
			ProgramsBridge.megascanUpdateTimersSC = () =>
			{
				GetA_SC<PrgMegascan>().UpdateTimers();
			};
			ProgramsBridge.carthageCoreStatusUpdateTimersSC = () =>
			{
				GetA_SC<PrgCarthageCoreStatus>().UpdateTimers();
			};
			ProgramsBridge.terminalUpdateTimersAllOs = () =>
			{
				foreach (OSTarget osTarget in new[]
				{
					OSTarget.scOs, OSTarget.aelitaOs, OSTarget.franzOs, OSTarget.codeLyokoOs, OSTarget.jeremieOs
				})
				{
					GetAByOS<PrgTerminal>(osTarget).UpdateTimers();
				}
			};
			ProgramsBridge.programUninstallDirectByName = (_os, _nom) => { GetAByOS(_os, _nom).Uninstall(true); };
			ProgramsBridge.programsCloseAllBut = (_excludes) => { CloseAll(_excludes); };
			ProgramsBridge.programsSetOpenStoryLocked = (_excludes, _onOff) => { SetOpen_StoryLocked(_excludes, _onOff); };
			ProgramsBridge.programsSetCloseStoryLocked = (_excludes, _onOff) =>
			{
				SetClose_StoryLocked(_excludes, _onOff);
			};
			ProgramsBridge.closeAllWindowsByShutdown = (_os) => { CloseAll_ByShutdown(_os); };
			ProgramsBridge.setPupitreTooltip = (_mb) => { pupitreTooltip = (CommonTooltip) _mb; };
			// Registers one agenda marker for each long-running SC timer; the CD install and burn
			// markers are registered by the next delegate.
			ProgramsBridge.createProgramTimeMarkersA = () =>
			{
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.hyperscanRunning, GetAByOS<PrgHyperscan>(OSTarget.scOs).time_Ends);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.megascanReuse, GetAByOS<PrgMegascan>(OSTarget.scOs).time_TillReuse);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.rebootAvailable, GetAByOS<PrgReboot>(OSTarget.scOs).time_TillReuse);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.fenlerenAvailable, FenlerenCore.instance.time_TillReuse);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.netControlAvailable, GetAByOS<PrgNetControl>(OSTarget.scOs).time_TillReuse);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.extrapolationStatStarted, GetAByOS<PrgCostumeExtrapolator>(OSTarget.scOs).time_Ends);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.codeLiberatorReuse1,
					GetAByOS<PrgCodeLiberator>(OSTarget.scOs).time_TillReuse);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.packingRunning, GetAByOS<PrgVirtualPacker>(OSTarget.scOs).time_EndsExtraction);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.packerAutoCreateCddeliberator, GetAByOS<PrgVirtualPacker>(OSTarget.scOs).time_EndsAutoCreateCDLiberator);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.packerAutoCreateCdTerre, GetAByOS<PrgVirtualPacker>(OSTarget.scOs).time_EndsAutoCreateCDTerre);
			};
			// For each of the three CD-capable consoles (SC, Aelita, Jérémie) it adds an install
			// marker and a burn marker, each carrying the CD type the player currently targets.
			ProgramsBridge.createProgramTimeMarkersCd = () =>
			{
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdInstall,
					GetAByOS<PrgCdPlayer>(OSTarget.scOs).graph.time_InstallEnds,
					CharacterBase.unknown,
					GetAByOS<PrgCdPlayer>(OSTarget.scOs).graph.selectedType);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdInstall,
					GetAByOS<PrgCdPlayer>(OSTarget.aelitaOs).graph.time_InstallEnds,
					CharacterBase.unknown,
					GetAByOS<PrgCdPlayer>(OSTarget.aelitaOs).graph.selectedType);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdInstall,
					GetAByOS<PrgCdPlayer>(OSTarget.jeremieOs).graph.time_InstallEnds,
					CharacterBase.unknown,
					GetAByOS<PrgCdPlayer>(OSTarget.jeremieOs).graph.selectedType);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdBurning, GetAByOS<PrgCdPlayer>(OSTarget.scOs).graph.time_BurnEnds,
					CharacterBase.unknown, GetAByOS<PrgCdPlayer>(OSTarget.scOs).graph.burningCdTarget);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdBurning, GetAByOS<PrgCdPlayer>(OSTarget.aelitaOs).graph.time_BurnEnds,
					CharacterBase.unknown, GetAByOS<PrgCdPlayer>(OSTarget.aelitaOs).graph.burningCdTarget);
				AgendaDisplay.CreateNewTimeMarker(AgendaTimeMarkerType.cdBurning, GetAByOS<PrgCdPlayer>(OSTarget.jeremieOs).graph.time_BurnEnds,
					CharacterBase.unknown, GetAByOS<PrgCdPlayer>(OSTarget.jeremieOs).graph.burningCdTarget);
			};
			ProgramsBridge.virtualBuilderCheckFromAgenda = () => { GetA_SC<PrgVirtualBuilder>().CheckFromAgenda(); };
			// Returns true at most once while the builder waits for final confirmation: the first
			// call sets the once-flag, and later calls return false while that flag stays set.
			ProgramsBridge.virtualBuilderWaitFinalConfirmJustStopped = () =>
			{
				PrgVirtualBuilder virtualBuilder = GetA_SC<PrgVirtualBuilder>();
				if(virtualBuilder.waitForFinalConfirm && virtualBuilder.waitStoppedBeforeFinalConfirm_Once == false)
				{
					virtualBuilder.waitStoppedBeforeFinalConfirm_Once = true;
					return true;
				}

				return false;
			};
			// Returns true as soon as any tracked job is still marked active but its end timer has
			// stopped running, meaning it has reached its end. Checks run in a fixed order and the
			// first match wins, so only one log line is written per call.
			ProgramsBridge.anyAcceleratedProgramFinished = (_osBases) =>
			{
				if(GetA_SC<PrgHyperscan>().isResearching && !GetA_SC<PrgHyperscan>().time_Ends.IsRUNNING())
				{
					Debug.Log("Hyperscan finished stop acceleration");
					return true;
				}

				if(GetA_SC<PrgVirtualPacker>().graph.isExtracting && !GetA_SC<PrgVirtualPacker>().time_EndsExtraction.IsRUNNING())
				{
					Debug.Log("Extraction finished stop acceleration");
					return true;
				}

				if(GetA_SC<PrgVirtualPacker>().waitCDLiberator && !GetA_SC<PrgVirtualPacker>().time_EndsAutoCreateCDLiberator.IsRUNNING())
				{
					Debug.Log("CD auto creation finished stop acceleration");
					return true;
				}

				if(GetA_SC<PrgVirtualPacker>().waitCDTerre && !GetA_SC<PrgVirtualPacker>().time_EndsAutoCreateCDTerre.IsRUNNING())
				{
					Debug.Log("CD auto creation finished stop acceleration");
					return true;
				}

				if(GetA_SC<PrgCostumeExtrapolator>().costumeStatus == CostumeStatus.extrapolating && !GetA_SC<PrgCostumeExtrapolator>().time_Ends.IsRUNNING())
				{
					Debug.Log("Extrap finished stop acceleration");
					return true;
				}

				if(KernelUpdater.instance.state == KernelState.updating && !KernelUpdater.instance.time_Ends.IsRUNNING())
				{
					Debug.Log("Kernel Update finished stop acceleration");
					return true;
				}

				// CD players are checked on each OS passed in; a player counts when it is burning
				// or installing and the matching end timer is no longer running.
				for(int i = 0; i < _osBases.Length; i++)
				{
					if(GetAByOS<PrgCdPlayer>(_osBases[i]).graph.cdAction == CdAction.burning &&
						!GetAByOS<PrgCdPlayer>(_osBases[i]).graph.time_BurnEnds.IsRUNNING())
					{
						return true;
					}

					if(GetAByOS<PrgCdPlayer>(_osBases[i]).graph.cdAction == CdAction.installing &&
						!GetAByOS<PrgCdPlayer>(_osBases[i]).graph.time_InstallEnds.IsRUNNING())
					{
						return true;
					}
				}

				return false;
			};
			ProgramsBridge.virtualPackerOnClockTimeSkipEnd = () => { GetA_SC<PrgVirtualPacker>().OnClockTimeSkipEnd(); };
			ProgramsBridge.timeSkipAllFromClock = () => { TimeSkipAllFromClock(); };
		}

		/// <summary>
		/// Sound goes through the Fenetre, which owns the main audio source and its play rules.
		/// </summary>
		public void ASF_PlayOneShot(AudioClip aclip, float volumeScale = 1.0f)
		{
			fenetre.ASF_PlayOneShot(aclip, volumeScale);
		}

		/// <summary>
		/// Window lifecycle state: ferme (closed), ouverture (opening), ouvert (open), fermeture
		/// (closing); `IsOpen` and `ExecuteOrClose` treat the two in-between states differently.
		/// </summary>
		public OpenCloseStatus etat = OpenCloseStatus.ferme;

		/// <summary>
		/// Extra audio sources added to `fGameObject` by `GetDuplicateAudioSource`; `FreezeSounds`
		/// pauses and resumes them with the main source.
		/// </summary>
		public List<AudioSource> instantiatedSources = new List<AudioSource>();

		/// <summary>
		/// Index of the config name in the `Init` argument array (`args[2]` becomes
		/// `reset_Nfenetre`).
		/// </summary>
		public static int GetNameArgID()
		{
			return 2;
		}

		/// <summary>
		/// Stable id built in `Init`; save data and the navskid reopen queue find instances through
		/// it with `GetBywUUID`.
		/// </summary>
		public string wUUID = "";

		public ProgramsF()
		{
		}

		/// <summary>
		/// Argument layout, matching the array `CreateAll` builds: 0 x, 1 y, 2 config name, 3 needs
		/// Lyoko connection, 4 focus type, 5 OS, 6 close-when-no-CD, 7 remote feature. Casts throw
		/// if a slot holds the wrong type; x and y go through `Convert.ToSingle`, so ints or floats
		/// both work.
		/// </summary>
		public virtual void Init(params object[] args)
		{
			reset_crdX = Convert.ToSingle(args[0]);
			reset_crdY = Convert.ToSingle(args[1]);
			reset_Nfenetre = (ProgramConfigName) args[2];
			reset_LYOKOCONNECTneed = (bool) args[3];
			keyboardFocusType = (KFocusType) args[4];
			osTarget = (OSTarget) args[5];
			closeWhenNoCd = (bool) args[6];
			remoteFeature = (RemoteFeatureType) args[7];
			// A fully remote program is only meant to exist on SC; other consoles reach it through
			// `ProgramsFRP` proxies created in `CreateAll`, and this only reports the mismatch
			// without stopping.
			if(remoteFeature == RemoteFeatureType.fullRemote && osTarget != OSTarget.scOs)
			{
				MSG.AffCriticalInfo(reset_Nfenetre + " shouldn't be created on other OS than SC");
			}

			// Counts instances of the same concrete type already registered on the same OS before
			// adding this one, so instance numbering starts at 0 for each OS and type.
			int originalWindowCount = 0;
			foreach(ProgramsF programsF in liste)
			{
				if(programsF.osTarget == osTarget && programsF.GetType() == GetType())
				{
					originalWindowCount++;
				}
			}

			liste.AddMany(this);
			// Example: a third instance of one type on scOs whose config name is X gets
			// "scOs_prf_X_2". The id depends on registration order, so changing `instancesCount`
			// or creation order changes which saved data matches which window.
			wUUID = osTarget + "_prf_" + reset_Nfenetre + "_" + originalWindowCount;

			if(reset_Nfenetre == ProgramConfigName.agenda)
			{
				firstLoadReady = true;
			}
		}

		/// <summary>
		/// Returns the first registered instance with that id, or null when no instance has it.
		/// </summary>
		public static ProgramsF GetBywUUID(string wUUID)
		{
			return liste.FirstOrDefault(x => x.wUUID == wUUID);
		}

		public static void PrintNullPrograms()
		{
			for(int i = 0; i < liste.Count; i++)
			{
				if(liste[i] == null)
				{
					Debug.LogError("programID " + i + " is NULL");
				}
			}
		}

		public virtual bool RequireBoostedCrypto()
		{
			return false;
		}

		/// <summary>
		/// When the main window source is busy, the clip is layered on a spare source; when no
		/// spare can be had (see `GetDuplicateAudioSource`) the clip is dropped rather than cutting
		/// off the main source.
		/// </summary>
		public void PlayDuplicateAudio(AudioClip ac)
		{
			if(audioSourceFenetre.isPlaying)
			{
				DebugLogList.LogAudio("already playing, we use a duplicate");
				var duplicateSource = GetDuplicateAudioSource();
				if(duplicateSource == null)
				{
					return;
				}
				duplicateSource.PlayOneShot(ac);
			}
			else
			{
				PlayOneShot(ac, 1);
			}
		}

		/// <summary>
		/// Unlike `PlayDuplicateAudio`, this always prefers a spare source so pitch changes never
		/// touch the main one; only when no spare can be had does it fall back to the main source
		/// at its normal pitch.
		/// </summary>
		public void PlayRandomPitchAudio(AudioClip ac, float pitchVariation)
		{
			if(!fenetre.ASF_CanPlay(ac))
			{
				return;
			}

			var duplicateSource = GetDuplicateAudioSource();
			if(duplicateSource == null)
			{
				audioSourceFenetre.PlayOneShot(ac);
			}
			else
			{
				// Pitch lands between 1 - v and 1 + v; for example v = 0.1 gives anything from 0.9
				// to 1.1.
				duplicateSource.pitch = (1f + UnityEngine.Random.Range(-pitchVariation, pitchVariation));
				duplicateSource.PlayOneShot(ac);
			}
		}

		/// <summary>
		/// Reuses the first idle spare source, resetting its pitch left over from random-pitch
		/// playback, or adds a new one routed to the same mixer group as the main source. Once more
		/// than five spares exist it returns null without looking for idle ones, so at most six are
		/// ever added.
		/// </summary>
		AudioSource GetDuplicateAudioSource()
		{
			if(instantiatedSources.Count > 5)
			{
				return null;
			}

			foreach(AudioSource bsource in instantiatedSources.Where(bsource => !bsource.isPlaying))
			{
				bsource.pitch = 1;
				return bsource;
			}

			// New sources are components on the window frame, so they are created only when needed
			// and kept for later reuse.
			AudioSource newSource = fGameObject.AddComponent<AudioSource>();
			newSource.outputAudioMixerGroup = audioSourceFenetre.outputAudioMixerGroup;

			instantiatedSources.Add(newSource);
			return newSource;
		}

		/// <summary>
		/// True switches the window into its firewall state, false switches it back.
		/// </summary>
		public void OnFirewallBlock(bool onOff)
		{
			if(onOff)
			{
				fenetre.OnFirewallEnabled();
			}
			else
			{
				fenetre.OnFirewallDisabled();
			}
		}

		/// <summary>
		/// Reached from `SuiteExecution` after the install and Lyoko checks; subclasses that
		/// override it add conditions on top of these.
		/// </summary>
		public virtual bool CanExecute(bool _withErrorMsg = false)
		{
			// Execution needs the host pupitre to be at the command prompt and FENLEREN not to be
			// fading. Story locks block opening, and show a thought bubble only when asked to.
			if(RealWorld.Pupitre.GetByOS(osTarget).GetStatus() != RealWorld.BootStatus.commandInput || FenlerenCore.instance.IsInFadings())
			{
				return false;
			}

			if(open_storyLocked)
			{
				if(_withErrorMsg)
				{
					BubbleThoughtManager.Call(BubbleT.cannotOpenYet);
				}

				return false;
			}


			return true;
		}

		/// <summary>
		/// `GetA_LP`, `GetA_SC` and `GetAByOS` all resolve the program through the console's
		/// pupitre; `canBeNull` is passed on to `GetProgram`.
		/// </summary>
		public static T GetA_LP<T>(bool canBeNull = false)
		{
			return RealWorld.Pupitre.GetByOS(OSTarget.jeremieOs).GetProgram<T>(canBeNull);
		}

		public static T GetA_SC<T>(bool canBeNull = false)
		{
			return RealWorld.Pupitre.GetByOS(OSTarget.scOs).GetProgram<T>(canBeNull);
		}

		/// <summary>
		/// A missing pupitre is reported through the critical info message, and the lookup after it
		/// is still attempted.
		/// </summary>
		public static T GetAByOS<T>(OSTarget _osTarget = OSTarget.scOs, bool canBeNull = false)
		{
			if(RealWorld.Pupitre.GetByOS(_osTarget) == null)
			{
				MSG.AffCriticalInfo("os is NULL");
			}

			return RealWorld.Pupitre.GetByOS(_osTarget).GetProgram<T>(canBeNull);
		}

		/// <summary>
		/// Looks up by configuration name instead of type and casts the result to `ProgramsF`.
		/// </summary>
		public static ProgramsF GetAByOS(OSTarget _osTarget, ProgramConfigName configName)
		{
			return (ProgramsF) RealWorld.Pupitre.GetByOS(_osTarget).GetProgramByName(configName);
		}

		public FContentPrefab GetGraph()
		{
			return fenetre.content;
		}

		public virtual void OnUpdateSoundMuting()
		{
		}

		public void UpdateSoundMuting()
		{
			fenetre.UpdateSoundMuting();
		}

		/// <summary>
		/// Looks the program up on whichever pupitre `GetClosest` reports; a missing pupitre only
		/// logs an error before the lookup.
		/// </summary>
		public static T GetAByClosestOS<T>()
		{
			if(RealWorld.Pupitre.GetClosest() == null)
			{
				Debug.LogError("Closest Pupitre is UNKNOWN");
			}

			return RealWorld.Pupitre.GetClosest().GetProgram<T>();
		}

		/// <summary>
		/// Returns every instance of T on that OS, for program types configured with several
		/// instances.
		/// </summary>
		public static T[] GetActionMultipleByOS<T>(OSTarget _osTarget)
		{
			return RealWorld.Pupitre.GetByOS(_osTarget).GetProgramMultiple<T>();
		}

		/// <summary>
		/// Shortcuts are dropped while a user report is open and not yet submitting, while either
		/// pause mode is on, while the agenda waits on time, or during a screen fade; only then
		/// does the subclass hook run.
		/// </summary>
		public void DoKeyboardShortcuts()
		{
			// `&&` binds tighter than `||`, so the first three tests form one condition (report
			// tool present, report open, not submitting) and each later test can block on its own.
			if(UserReportingScript.instance && UserReportingScript.instance.CurrentUserReport != null && !UserReportingScript.instance.IsSubmitting() || VarG.modePauseRebootFENLEREN || VarG.modePause || AgendaDisplay.instance && AgendaDisplay.instance.isWaitingTime)
			{
				return;
			}

			if(FadeManager.IsFadingScreen())
			{
				return;
			}

			OnKeyboardShortcuts();
		}

		/// <summary>
		/// Moves this window onto another pupitre's container, for example to show an SC program on
		/// a remote console, and updates the OS used by the print helpers through
		/// `fenetre.osParent`.
		/// </summary>
		public void MoveFenetre(RealWorld.Pupitre _p)
		{
			DebugLogList.LogWindows("MoveFenetre " + GetFenetre_TranslatedName() + " to " + _p.infos.osTarget + " " +
			                        fenetre.gameObject.transform.rotation.eulerAngles);

			// Local position and pivot are taken before reparenting so that `Reskin` can restore
			// the same placement on the new parent, which may differ in size.
			Vector3 originalPosition = new Vector3(fenetre.gameObject.transform.localPosition.x,
				fenetre.gameObject.transform.localPosition.y);
			float originalPivotY = fenetre.GetComponent<RectTransform>().pivot.y;
			// With `worldPositionStays` false the local transform is kept as it is rather than
			// recalculated to hold the world position.
			fenetre.gameObject.transform.SetParent(_p.windowContainer.transform, false);

			fenetre.osParent = _p.infos.osTarget;
			fenetre.UpdateShadowFactor(fenetre.osParent);

			fenetre.gameObject.transform.localScale = Vector3.one;
			fenetre.Reskin(_p.infos.osTarget, originalPivotY, originalPosition);

			// The remote badge appears only when the target pupitre accepts SC remote and the
			// program is not local-only; its label tells full remote apart from restricted remote.
			if(_p.infos.canReceiveScRemote && remoteFeature != RemoteFeatureType.localOnly)
			{
				DebugLogList.LogWindows(GetFenetre_TranslatedName() + " has remote feature");
				fenetre.remoteTypeTXT.text = MSG.GetWord(remoteFeature == RemoteFeatureType.fullRemote ? "fullRemote" : "restrictedRemote");
				fenetre.remoteIndicator.SetActive(true);
			}
			else
			{
				fenetre.remoteIndicator.SetActive(false);
			}


			// The drag handler gets the new container rect so it can keep dragging within the new
			// bounds.
			fenetre.dragP.OnWindowSwap(_p.windowContainer.GetComponent<RectTransform>());
		}

		public virtual void OnKeyboardShortcuts()
		{
		}

		public void OnDoubleClick()
		{
			GiveKeyboardFocus();
		}

		public virtual void BeforeClosingOnReboot()
		{
		}

		/// <summary>
		/// Zero instances is treated as one. `OSTarget.all` expands into one `CreateSimple` call
		/// for each of six consoles, plus the game console for the terminal and firewall only.
		/// </summary>
		public static void Create(Type actionClass, object[] args, int instances = 1)
		{
			if(instances == 0)
			{
				instances = 1;
			}

			// `args[5]` is overwritten in the caller's array, and `CreateSimple` also shifts
			// `args[0]` and `args[1]` there, so each OS in the expansion starts where the previous
			// one ended. With one instance, SC gets (x, y), Aelita gets (x+20, y-20), and so on.
			if((OSTarget) args[5] == OSTarget.all)
			{
				args[5] = OSTarget.scOs;
				CreateSimple(actionClass, args, instances);
				args[5] = OSTarget.aelitaOs;
				CreateSimple(actionClass, args, instances);
				args[5] = OSTarget.franzOs;
				CreateSimple(actionClass, args, instances);
				args[5] = OSTarget.codeLyokoOs;
				CreateSimple(actionClass, args, instances);
				args[5] = OSTarget.xana;
				CreateSimple(actionClass, args, instances);
				args[5] = OSTarget.jeremieOs;
				CreateSimple(actionClass, args, instances);
				if(actionClass == typeof(PrgTerminal) || actionClass == typeof(PrgFirewall))
				{
					args[5] = OSTarget.game;
					CreateSimple(actionClass, args, instances);
				}
			}
			else
			{
				CreateSimple(actionClass, args, instances);
			}
		}

		/// <summary>
		/// Each instance receives a clone of the arguments, so later coordinate changes do not
		/// reach an instance already initialised.
		/// </summary>
		static void CreateSimple(Type actionClass, object[] args, int instances = 1)
		{
			if(instances == 0)
			{
				instances = 1;
			}

			for(int i = 0; i < instances; i++)
			{
				((ProgramsF) Activator.CreateInstance(actionClass)).Init((object[]) args.Clone());
				// Cascades windows: with base (100, 50) and three instances they land at (100,
				// 50), (120, 30), (140, 10). The parsed value falls back to 0 when the text does
				// not parse as an integer.
				int.TryParse(args[0].ToString(), out int myCrdX);
				args[0] = myCrdX + 20;
				int.TryParse(args[1].ToString(), out int myCrdY);
				args[1] = myCrdY - 20;
			}
		}

		/// <summary>
		/// Full build of all program instances and their windows; it is async void, so callers
		/// cannot await it and should wait for `ProgramsBridge.allCreated`. Any critical failure
		/// returns early and leaves `allCreated` false.
		/// </summary>
		public static async void CreateAll()
		{
			createTasks = new List<Task>();
			var DT_function = DateTime.Now;
			LoadingScreen.SetTextFromGameScene("create programs instances");


			//Window list
			Fenetre.listeF.Clear();
			// Clearing both registries first lets this run again after a restart without duplicate
			// entries.
			liste.Clear();
			ProgramsBridge.allCreated = false;

			try
			{
				// Walks every configuration enum value except `none`; a missing configuration
				// aborts the whole build, while a configuration without a class type is only
				// skipped.
				foreach(ProgramConfigName programConfigName in Enum.GetValues(typeof(ProgramConfigName)))
				{
					if(programConfigName == ProgramConfigName.none)
					{
						continue;
					}

					ProgramConfigREF pref = ProgramConfigREF.GetByEnum(programConfigName);
					if(pref == null)
					{
						MSG.AffCriticalInfo("can't find pref " + programConfigName);
						return;
					}

					Type actionType = pref.GetProgramClassType();
					if(actionType == null)
					{
						MSG.AffCriticalInfo($"Cannot find class type for {programConfigName}");
						continue;
					}

					// Creates the program once for each OS the configuration allows; a failure on
					// one OS is reported and the others continue.
					foreach(OSTarget osTarget in pref.GetOsRestriction_AsArray())
					{
						try
						{
							// The array layout here is the one `Init` reads by index, so keep both
							// in step when adding an argument.
							Create(actionType,
								new object[]
								{
									pref.basePos.x, pref.basePos.y, programConfigName, pref.needLyokoConnexion,
									pref.kFocusType, osTarget, pref.requireCD, pref.remoteType
								},
								pref.instancesCount);
						}
						catch(SystemException e)
						{
							MSG.AffCriticalInfo("failedCreatingProgram " + pref.nom + " " + e);
						}
					}
				}
			}
			catch(SystemException e)
			{
				MSG.AffCriticalInfo(e.ToString());
				return;
			}

			LoadingScreen.SetTextFromGameSceneOk("create programs instances", DateTime.Now.Subtract(DT_function));


			var DT_initWindowFrames = DateTime.Now;
			LoadingScreen.SetTextFromGameScene("init window frames started");

			GameObject fenetreX;
			GameObject fenetreXMin;
			GameObject fenetreX_PC;
			GameObject fenetreSansEchec;

			try
			{
				// The four frame prefabs load one after another through the shared `handle` field,
				// which holds only the last load when this finishes.
				handle = Addressables.LoadAssetAsync<GameObject>("WindowFrame_SC");
				await handle.Task;
				fenetreX = handle.Result;

				handle = Addressables.LoadAssetAsync<GameObject>("WindowFrame_SC_Min");
				await handle.Task;
				fenetreXMin = handle.Result;

				handle = Addressables.LoadAssetAsync<GameObject>("WindowFrame_PC");
				await handle.Task;
				fenetreX_PC = handle.Result;

				handle = Addressables.LoadAssetAsync<GameObject>("WindowFrame_SansEchec");
				await handle.Task;
				fenetreSansEchec = handle.Result;

				LoadingScreen.SetTextFromGameScene("instantiate programs");
				totalGraphToCreate = 0;
				totalGraphCreated = 0;
				// Null registry entries are counted here for the log, skipped when windows are
				// created, and reported with the last completed window for context.
				int nullCount = liste.Count(x => x == null);
				Debug.Log("listeCount " + liste.Count + " / asNull = " + nullCount);
			}
			catch(SystemException e)
			{
				MSG.AffCriticalInfo(e.ToString());
				return;
			}


			try
			{
				Debug.Log("AP_//////000");
				foreach(ProgramsF programsF in liste)
				{
					if(programsF == null)
					{
						if(lastAf != null)
						{
							Debug.LogError("NULL WINDOW (only seen in cloudbuild) + lastAf= " + lastAf.reset_Nfenetre);
						}
						else
						{
							Debug.LogError("NULL WINDOW (only seen in cloudbuild) + nolastAf");
						}

						continue;
					}

					totalGraphToCreate++;
					GameObject windowGO;

					// SC programs use one of three frames; every other listed console uses the PC
					// frame. Any other OS value gets no window, and the instance stays without a
					// Fenetre.
					switch(programsF.osTarget)
					{
						case OSTarget.scOs:
							// The SansEchec frame wins over the minimal-corner frame when the
							// global flag is set or the program is the sanseche one itself.
							if(sansEchecSkin || programsF.reset_Nfenetre == ProgramConfigName.sanseche)
							{
								windowGO = UnityEngine.Object.Instantiate(fenetreSansEchec);
							}
							else if(ProgramConfigREF.GetByEnum(programsF.reset_Nfenetre).minCornerIcons)
							{
								windowGO = UnityEngine.Object.Instantiate(fenetreXMin);
							}
							else
							{
								windowGO = UnityEngine.Object.Instantiate(fenetreX);
							}

							break;
						case OSTarget.jeremieOs:
						case OSTarget.aelitaOs:
						case OSTarget.franzOs:
						case OSTarget.xana:
						case OSTarget.codeLyokoOs:
						case OSTarget.game:
							windowGO = UnityEngine.Object.Instantiate(fenetreX_PC);
							break;
						default:
							Debug.LogError("tried to create window without usable OS TARGET");
							continue;
					}

					// Registers a `Fenetre.Init` task in `createTasks`; the window content is not
					// ready until all of those tasks finish below.
					programsF.CreateWindow(windowGO, programsF.remoteFeature);


					// A fully remote program gets proxies on the Code Lyoko, Aelita and Jérémie
					// consoles so it can be used from there while the real instance stays on SC.
					if(programsF.remoteFeature == RemoteFeatureType.fullRemote)
					{
						new ProgramsFRP(programsF, OSTarget.codeLyokoOs);
						new ProgramsFRP(programsF, OSTarget.aelitaOs);
						new ProgramsFRP(programsF, OSTarget.jeremieOs);
					}
				}
			}
			catch(SystemException e)
			{
				MSG.AffCriticalInfo(e.ToString());
				return;
			}
			// All windows initialise together; the counter below advances through
			// `OnFContentCreated`.
			await Task.WhenAll(createTasks);

			// If no content reported creation, the build is treated as failed and the
			// post-creation hooks never run.
			if(totalGraphCreated == 0)
			{
				MSG.AffCriticalInfo("no graph created");
				return;
			}

			try
			{
				createTasks.Clear();
				DebugLogList.LogLoad("OnAllPrgCreatedStarted");
				// Post-creation hooks run only after every window exists, so overrides may look up
				// other programs and their graphs.
				foreach(ProgramsF programsF in liste)
				{
					programsF.OnAllPrgCreated();
				}

				foreach(RealWorld.Pupitre pupitre in RealWorld.Pupitre.liste.Where(_p => _p != null))
				{
					pupitre.OnAllPrgCreated();
				}
				DebugLogList.LogLoad("OnAllPrgCreatedEnded");
				// Focus killing and sound freezing stay no-ops until this flag is set.
				ProgramsBridge.allPrgLoaded = true;

				ProgramsBridge.allCreated = true;
			}
			catch(SystemException e)
			{
				MSG.AffCriticalInfo(e.ToString());
				return;
			}

			LoadingScreen.SetTextFromGameSceneOk("init window frames ended", DateTime.Now.Subtract(DT_initWindowFrames));
		}

		/// <summary>
		/// Binds this instance to its instantiated frame: registers with the pupitre, starts
		/// closed, and hands the stored `Init` values to the Fenetre. A missing pupitre cancels the
		/// binding and leaves `fenetre` null.
		/// </summary>
		void CreateWindow(GameObject frame, RemoteFeatureType _remoteFeature)
		{
			if(RealWorld.Pupitre.GetByOS(osTarget) == null)
			{
				MSG.AffCriticalInfo("cancel create window because pupitre " + osTarget + "doesn't exist");
				return;
			}

			// The pupitre only learns of the program here, not in `Init`, so pupitre lookups by
			// type find nothing for it before this step.
			RealWorld.Pupitre.GetByOS(osTarget).AddProgram(this);
			etat = OpenCloseStatus.ferme;


			fGameObject = frame;

			remoteFeature = _remoteFeature;

			hasBranchingSC_Only =
				reset_Nfenetre is ProgramConfigName.fenlerenConfig or ProgramConfigName.fenlerenAbstention;

			fenetre = fGameObject.GetComponent<Fenetre>();
			needLyokoConnect = reset_LYOKOCONNECTneed;

			// The callback runs when the Fenetre finishes initialising. It hides the frame, caches
			// the Fenetre's audio source and marks this as the last completed window; until then
			// `audioSourceFenetre` is null.
			createTasks.Add(fenetre.Init(this, reset_crdX, reset_crdY, reset_Nfenetre, reset_LYOKOCONNECTneed,
				keyboardFocusType, () =>
				{
					fGameObject.SetActive(false);
					audioSourceFenetre = fenetre.audioSourceFenetre;
					lastAf = this;
				}));
		}

		public virtual void UpdateTimers()
		{
		}

		/// <summary>
		/// Read straight from the Fenetre on each access, so it reflects the current reduced or
		/// full size.
		/// </summary>
		public float reductionFactor => fenetre.GetReductionFactor();

		public void Bhd_btn02()
		{
			fenetre.Bhd_btn02();
		}

		/// <summary>
		/// The base only logs an error; types that get fast timer updates must override this.
		/// </summary>
		public virtual void UpdateTimersFast()
		{
			Debug.LogError("no implementation of UpdateTimersFast for " + GetFenetre_TranslatedName());
		}

		/// <summary>
		/// Only the fully open state closes; a window that is still opening or closing goes through
		/// `Execution`, which highlights it rather than opening it again.
		/// </summary>
		public void ExecuteOrClose()
		{
			if(etat == OpenCloseStatus.ouvert)
			{
				ManualCloseWinOnCondition();
			}
			else
			{
				Execution();
			}
		}

		/// <summary>
		/// Checks run in order: installed, then a complete Lyoko connection on the same OS when
		/// this program needs one, then the checks in `SuiteExecution`. A failure prints the red
		/// connection message only when error messages are asked for.
		/// </summary>
		public virtual void Execution(bool _withErrorMessage = true, bool _direct = false)
		{
			if(!installed)
			{
				Debug.Log(GetFenetre_TranslatedName() + " isn't installed");
				return;
			}

			if(needLyokoConnect)
			{
				if(GetAByOS<PrgLyokoConnect>(osTarget).GetStatus() == ConnexionStatus.COMPLETE)
				{
					SuiteExecution(_withErrorMessage, _direct);
				}
				else
				{
					Debug.Log("cannot execute " + GetFenetre_TranslatedName() + " on " + osTarget + " => needs lyokoConnexion");
					if(_withErrorMessage)
					{
						PrintSentence("connexionLyokoNeeded", MSGcolor.red);
					}
				}
			}
			else
			{
				SuiteExecution(_withErrorMessage, _direct);
			}
		}

		/// <summary>
		/// A closed window opens; any other state (opening, open, closing) highlights the border
		/// and brings the window to the front, and the "already opened" line is printed only with
		/// error messages on.
		/// </summary>
		protected virtual void SuiteExecution(bool _withErrorMessage = true, bool _direct = false)
		{
			if(!CanExecute(_withErrorMessage))
			{
				return;
			}

			if(etat == OpenCloseStatus.ferme)
			{
				fenetre.OpenWin(_withErrorMessage, _direct);
				return;
			}

			fenetre.DoHighlightBorder();
			fenetre.PushFront();
			if(_withErrorMessage)
			{
				MSG.PrintAlreadyOpened(fenetre.nf_Traduit, osTarget);
			}
		}

		/// <summary>
		/// Overrides must call the base, because `CreateAll` counts completed content through it
		/// and gives up when the count stays at zero.
		/// </summary>
		public virtual void OnFContentCreated(FContentPrefab fenetreGameObject)
		{
			OnGraphCreated();
			totalGraphCreated++;
		}


		public virtual void OnGraphCreated()
		{
		}

		public virtual void OnAllPrgCreated()
		{
		}

		public virtual void LockCamControl(bool a)
		{
		}

		public virtual void OnSkidDemater(VirtualWorld.DematerOriginType dematerOriginType)
		{
		}

		public virtual void OnOpenCall()
		{
		}

		public virtual void OnOpenStarted(bool direct)
		{
		}

		public virtual void OnStoryConstantChanged()
		{
		}


		/// <summary>
		/// Order: subclass hook, then keyboard focus for programs set to take it on open, then
		/// subscribers of `OpenWindowDelegate`.
		/// </summary>
		public void OpenFinished(bool direct)
		{
			OnOpenFinished(direct);

			if(keyboardFocusType == KFocusType.openByDefault)
			{
				GiveKeyboardFocus();
			}

			if(OpenWindowDelegate != null)
			{
				OpenWindowDelegate();
			}
		}

		public virtual void OnOpenFinished(bool direct)
		{
		}

		public delegate void OnOpeningWindowDelegate();

		public event OnOpeningWindowDelegate OpenWindowDelegate;

		public virtual void OnCloseStarted(bool direct = false)
		{
		}

		/// <summary>
		/// Order: subclass hook, then hiding the synced mini window when the subclass has one, then
		/// subscribers of `CloseWindowDelegate`.
		/// </summary>
		public void CloseFinished()
		{
			OnCloseFinished();
			if(hasSyncWindow && GetSyncWindow() != null)
			{
				GetSyncWindow().Hide(true, false);
			}

			if(CloseWindowDelegate != null)
			{
				CloseWindowDelegate();
			}
		}

		public virtual void OnCloseFinished()
		{
		}

		public virtual void OnFdRemoved()
		{
		}

		public delegate void OnClosingWindowDelegate();

		public event OnClosingWindowDelegate CloseWindowDelegate;

		/// <summary>
		/// Subclasses that set `hasSyncWindow` return their mini window here so `CloseFinished` can
		/// hide it.
		/// </summary>
		protected virtual MiniWindow GetSyncWindow()
		{
			return null;
		}

		/// <summary>
		/// Asks Jérémie's energy provider whether it can cover this program's maintenance cost.
		/// Without an energy profile it logs and returns false; on too little energy it can raise
		/// an anomaly and offer the energy tutorial.
		/// </summary>
		public bool AskForEnergy(bool withErrorMsg = true)
		{
			if(energyProfile == null)
			{
				Debug.LogError("this actionF doesn't have energy profile");
				return false;
			}

			if(Camps.jeremie.energyProvider.HasEnoughEnergy(energyProfile.typeDepense.maintien))
			{
				return true;
			}

			if(withErrorMsg)
			{
				CompAnomaly(MSG.GetWord("notEnoughEnergy"), "", ReadmeCat.enTuto_ManageEnergy);
				ReadmeOverlay.TryShowTuto(ReadmeCat.enTuto_ManageEnergy,
					SavedProfileOptions.tutoManageEnergy_DisplayedOnce);
			}

			return false;
		}

		/// <summary>
		/// Sends the maintenance amount only after `AskForEnergy` succeeds, with the same
		/// error-message behaviour.
		/// </summary>
		public bool AskForEnergyAndSEND(bool withErrorMsg = true, bool includeExtra = false)
		{
			if(!AskForEnergy(withErrorMsg))
			{
				return false;
			}

			Camps.jeremie.energyProvider.SendTo(energyProfile, energyProfile.typeDepense.maintien, false, false);
			return true;
		}

		public virtual void Raz_FromRestart()
		{
		}

		public virtual void Raz_FromFenleren()
		{
		}

		/// <summary>
		/// When the window itself makes the call, nothing is sent back to the Fenetre, so window
		/// and program do not call each other in a loop.
		/// </summary>
		public virtual void PushFront(bool callFromWindow = false)
		{
			if(callFromWindow)
			{
				return;
			}

			fenetre.PushFront();
		}

		/// <summary>
		/// Closes after a delay, then keeps polling every half second while pause, a cutscene, a
		/// fade or any popup is active. The handle is stored so that `CloseWin` can cancel a
		/// pending delayed close.
		/// </summary>
		public virtual void StackDelayedCloseWin(float delaySeconds)
		{
			Debug.Log("StackDelayedCloseWin -> " + delaySeconds);
			closeWinDelayCC = GetGraph().StartCoroutine(_(this, delaySeconds));
			return;

			static IEnumerator _(ProgramsF root, float delaySeconds)
			{
				yield return new WaitForSeconds(delaySeconds);
				// If a fade-in starts while waiting, the window closes at once without animation
				// and the coroutine ends.
				while(VarG.modePause || CutsceneManager.IsPlayingCutscene() || FadeManager.IsFadingScreen() || PopupManager.IsTherePopupActivated() || PopupManager.IsTherePopupAnimating())
				{
					if(FadeManager.IsFadingScreen_In())
					{
						root.CloseWin(true);
						yield break;
					}

					yield return new WaitForSeconds(0.5f);
				}

				root.CloseWin();
			}
		}

		public Coroutine closeWinDelayCC;

		public override string ToString()
		{
			return GetType().Name + " " + GetFenetre_TranslatedName();
		}

		/// <summary>
		/// Stops a delayed close still pending from `StackDelayedCloseWin` before closing, so the
		/// window is not closed twice.
		/// </summary>
		public void CloseWin(bool animationBypass = false)
		{
			if(closeWinDelayCC != null)
			{
				GetGraph().StopCoroutine(closeWinDelayCC);
			}

			fenetre.CloseWin(animationBypass);
		}

		public void DoHighlightBorder()
		{
			fenetre.DoHighlightBorder();
		}

		public bool IsClosing()
		{
			return etat == OpenCloseStatus.fermeture;
		}

		/// <summary>
		/// Without the flag, a window in the opening state also counts as open; with it, only a
		/// fully open window counts.
		/// </summary>
		public bool IsOpen(bool exclusivelyCompleteOpening = false, bool showOnOtherWorld = true)
		{
			if(exclusivelyCompleteOpening)
			{
				return etat == OpenCloseStatus.ouvert;
			}

			return etat is OpenCloseStatus.ouvert or OpenCloseStatus.ouverture;
		}

		/// <summary>
		/// Opens directly, without the install, Lyoko or story-lock checks of `Execution`; ignored
		/// when the window is already fully open or its pupitre is booting or rebooting.
		/// </summary>
		public void OpenWin(bool _withErrorMessage = true, bool direct = false)
		{
			if(etat == OpenCloseStatus.ouvert)
			{
				return;
			}

			if(RealWorld.Pupitre.GetByOS(osTarget).GetStatus() == RealWorld.BootStatus.reboot ||
			   RealWorld.Pupitre.GetByOS(osTarget).GetStatus() == RealWorld.BootStatus.boot)
			{
				return;
			}

			fenetre.OpenWin(_withErrorMessage, direct);
		}

		public bool IsMinimized()
		{
			return fenetre.IsMinimized();
		}

		public virtual void OnMinimizedComplete()
		{
		}

		public virtual void OnMaximizedComplete()
		{
		}

		public virtual void OnPupitreStatusChanged()
		{
		}

		public EventTrigger GetEventTrigger()
		{
			return fenetre.GetComponent<EventTrigger>();
		}

		public static void TimeSkipAllFromClock()
		{
			foreach(ProgramsF programsF in liste)
			{
				programsF.OnClockTimeSkip();
			}
		}

		public virtual void OnClockTimeSkip()
		{
		}

		public void PlayOneShot(AudioClip _ac, float volumeScale = 1.0f)
		{
			if(GetType() == typeof(PrgCombat))
			{
				EvdevoTools.DebugLogList.LogAudio("play " + _ac);
			}

			ASF_PlayOneShot(_ac, volumeScale);
		}

		public void KillWindowTweenVirtualShell()
		{
			fenetre.KillWindowTweenVirtualShell();
		}

		public void Minimiser(bool manual = true)
		{
			fenetre.Minimiser(manual);
		}

		public void Maximiser(bool manual = true)
		{
			fenetre.Maximiser(manual);
		}

		public void ChangerTailleOriginelle(float width, float height, bool directChange = true,
			bool beforeOpening = false)
		{
			fenetre.RescaleSize(width, height, directChange, beforeOpening);
		}

		public void ScaleUpSize(bool manual = true)
		{
			fenetre.ScaleUpSize(manual);
		}

		public void ScaleDownSize(bool manual = true)
		{
			fenetre.ScaleDownSize(manual);
		}

		public bool IsTailleReduite()
		{
			return fenetre.IsTailleReduite();
		}

		/// <summary>
		/// Manual install. It is refused for restricted-remote programs off SC, which must use
		/// `InstallThroughRemote`. An SC install is mirrored to the remote status program on the
		/// Jérémie, Aelita, Franz and Code Lyoko consoles.
		/// </summary>
		public virtual void Install(bool direct = false)
		{
			if(installed)
			{
				return;
			}

			if(!CanInstallManually())
			{
				Debug.LogError("shouldn't install remoted program (" + GetFenetre_TranslatedName() + ") manually");
				return;
			}

			installed = true;

			DebugLogList.LogInstall("Install " + fenetre.nf_Traduit + " on " + osTarget);

			if(osTarget == OSTarget.scOs)
			{
				foreach(OSTarget osTarget in new[]
				{
					OSTarget.jeremieOs, OSTarget.aelitaOs, OSTarget.franzOs, OSTarget.codeLyokoOs
				})
				{
					GetAByOS<PrgRemoteStatus>(osTarget).SyncSpecificInstall(this, direct);
				}
			}

			// Restricted-remote programs depend on the SC install state, so any change refreshes
			// the shared remote install status.
			if(remoteFeature == RemoteFeatureType.restrictedRemote)
			{
				PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
			}
		}

		/// <summary>
		/// Counterpart of `Install` for restricted-remote programs on consoles other than SC; it
		/// sets the flag without syncing other consoles.
		/// </summary>
		public void InstallThroughRemote()
		{
			if(installed)
			{
				return;
			}

			if(!CanInstallThroughRemote())
			{
				Debug.LogError("shouldn't install non remoted program like a remote one ( '" + GetFenetre_TranslatedName() + "' )");
				return;
			}

			installed = true;
			DebugLogList.LogInstall("Install Through Remote " + fenetre.nf_Traduit);
			if(remoteFeature == RemoteFeatureType.restrictedRemote)
			{
				PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
			}
		}

		/// <summary>
		/// The four predicates split installs into two paths. A restricted-remote program on
		/// Aelita: manual false, remote true. The same program on SC: manual true, remote false.
		/// Any other remote type on any OS: manual true, remote false.
		/// </summary>
		public bool CanInstallManually()
		{
			return remoteFeature != RemoteFeatureType.restrictedRemote || osTarget == OSTarget.scOs;
		}

		public bool CanInstallThroughRemote()
		{
			return remoteFeature == RemoteFeatureType.restrictedRemote && osTarget != OSTarget.scOs;
		}

		public bool CanUninstallManually()
		{
			return remoteFeature != RemoteFeatureType.restrictedRemote || osTarget == OSTarget.scOs;
		}

		public bool CanUninstallThroughRemote()
		{
			return remoteFeature == RemoteFeatureType.restrictedRemote && osTarget != OSTarget.scOs;
		}

		/// <summary>
		/// Uninstalls this program and every sibling instance with the same configuration on the
		/// same pupitre, along with any installed remote proxies linked to each. Nothing happens
		/// when this instance is not installed.
		/// </summary>
		public virtual void Uninstall(bool direct = false)
		{
			// Scans the proxies on every pupitre because a fully remote SC program has proxies on
			// several consoles.
			void UninstallRemote(ProgramsF prg)
			{
				foreach(RealWorld.Pupitre pupitre in RealWorld.Pupitre.liste)
				{
					if(pupitre == null)
					{
						continue;
					}

					foreach(ProgramsFRP programsFrp in pupitre.programsFRP)
					{
						if(programsFrp.linkedProgram == prg && programsFrp.installed)
						{
							programsFrp.Uninstall(false);
						}
					}
				}
			}

			if(installed)
			{
				if(!CanUninstallManually())
				{
					Debug.LogError("shouldn't uninstall remote program (" + GetFenetre_TranslatedName() + ") manually");
					return;
				}

				installed = false;
				DebugLogList.LogInstall("Uninstall " + fenetre.nf_Traduit);

				UninstallRemote(this);

				// Sibling instances are cleared directly, without their own `Uninstall`, so they
				// skip the manual-uninstall check and the status refresh runs only once.
				foreach(ProgramsF actionF in RealWorld.Pupitre.GetByOS(osTarget).programs)
				{
					if(actionF == null || actionF == this || actionF.reset_Nfenetre != reset_Nfenetre)
					{
						continue;
					}

					actionF.installed = false;
					DebugLogList.LogInstall("Uninstall (multiple)" + actionF.fenetre.nf_Traduit);
					UninstallRemote(actionF);
				}

				if(remoteFeature == RemoteFeatureType.restrictedRemote)
				{
					PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
				}
			}
		}

		/// <summary>
		/// Remote counterpart of `Uninstall`: it clears this instance and its same-config siblings
		/// but does not touch `ProgramsFRP` proxies.
		/// </summary>
		public void UninstallThroughRemote()
		{
			if(!installed)
			{
				return;
			}

			if(!CanUninstallThroughRemote())
			{
				Debug.LogError("shouldn't uninstall non remote program like a remote one (" + GetFenetre_TranslatedName() + ")");
				return;
			}

			installed = false;
			DebugLogList.LogInstall("Uninstall Through Remote " + fenetre.nf_Traduit);

			foreach(ProgramsF actionF in RealWorld.Pupitre.GetByOS(osTarget).programs.Cast<ProgramsF>()
				.Where(_fp => _fp != null && _fp != this && _fp.reset_Nfenetre == reset_Nfenetre))
			{
				actionF.installed = false;
				DebugLogList.LogInstall("Uninstall Through Remote (multiple) " + actionF.fenetre.nf_Traduit);
			}

			if(remoteFeature == RemoteFeatureType.restrictedRemote)
			{
				PrgRemoteStatus.OnUpdatePrograms_InstallStatus();
			}
		}

		public GameObject GetBarreBasse()
		{
			return fenetre.barreb;
		}

		/// <summary>
		/// Cycles keyboard focus among fully open, focusable windows on the console in use, in
		/// registry order. With A, B, C open and B focused, C gets focus; with C focused, nothing
		/// follows, so the second pass wraps to A.
		/// </summary>
		public static void GiveFocus()
		{
			bool passedCurrent = false;

			foreach(ProgramsF programs in liste)
			{
				if(programs.keyboardFocusType == KFocusType.noFocus ||
				   programs.osTarget != RealWorld.Pupitre.GetCurrentlyUsedOS())
				{
					continue;
				}

				// With nothing focused the first open candidate gets focus right away; if the loop
				// finds no candidate and never met the current window, the method stops.
				if(programs == FenetreFocusManager.GetCurrent())
				{
					passedCurrent = true;
				}
				else if((passedCurrent || FenetreFocusManager.GetCurrent() == null) && programs.IsOpen(true))
				{
					DebugLogList.LogFocus("FocusNew: " + programs.fenetre.nf_Traduit);
					programs.GiveKeyboardFocus();
					return;
				}
			}

			if(!passedCurrent)
			{
				return;
			}

			// Wrap-around pass: takes the first open candidate other than the current window.
			foreach(ProgramsF programs in liste)
			{
				if(programs == FenetreFocusManager.GetCurrent() ||
				   programs.keyboardFocusType == KFocusType.noFocus ||
				   programs.osTarget != RealWorld.Pupitre.GetCurrentlyUsedOS())
				{
					continue;
				}

				if(programs.IsOpen(true))
				{
					DebugLogList.LogFocus("FocusNext: new : " + programs.fenetre.nf_Traduit);
					programs.GiveKeyboardFocus();
					return;
				}
			}
		}

		/// <summary>
		/// Does nothing until `CreateAll` has finished, since before that windows may lack a
		/// Fenetre.
		/// </summary>
		public static void KillAllKeyboardFocus(KillKeyboardFocusOrigin origin = KillKeyboardFocusOrigin.basic)
		{
			if(!ProgramsBridge.allPrgLoaded)
			{
				return;
			}

			DebugLogList.LogFocus("KillAllKeyboardFocus");
			foreach(ProgramsF programsF in liste)
			{
				programsF.KillKeyboardFocus(origin);
			}
		}

		/// <summary>
		/// Focus is refused while a user report is being made, an attack alert or real-gain overlay
		/// shows, the radial menu is open, or the console in use is booting or rebooting.
		/// </summary>
		public virtual void GiveKeyboardFocus()
		{
			if(UserReportingScript.instance && UserReportingScript.instance.isCreatingUserReport)
			{
				return;
			}

			if(RealWorldCanvas.instance != null && RealWorldCanvas.instance.attackAlertNotifier.IsDisplayed())
			{
				return;
			}

			if(RealWorldCanvas.instance != null && RealWorldCanvas.instance.realGainOverlay.IsDisplayed())
			{
				return;
			}

			if(RadialMenu.IsDisplayed())
			{
				return;
			}

			if(RealWorld.Pupitre.GetCurrentlyUsed() != null)
			{
				if(RealWorld.Pupitre.GetCurrentlyUsed().GetStatus() == RealWorld.BootStatus.boot ||
				   RealWorld.Pupitre.GetCurrentlyUsed().GetStatus() == RealWorld.BootStatus.reboot)
				{
					return;
				}
			}

			// Only a different, open (or opening), focusable window takes focus; everything else
			// is cleared first so that one window holds focus at a time.
			if(FenetreFocusManager.GetCurrent() != this && IsOpen() && keyboardFocusType != KFocusType.noFocus)
			{

				KillAllKeyboardFocus(KillKeyboardFocusOrigin.basic);

				DebugLogList.LogFocus("SET focus on " + fenetre.gameObject.name + " | OS = " + osTarget);

				if(previousF != null)
				{
					DebugLogList.LogFocus("previousF = " + previousF.GetFenetre_TranslatedName());
				}

				FenetreFocusManager.SetCurrent(this);
				// The border highlight runs only when focus moves to a window other than the one
				// focused last.
				SetKeyboardFocus(true, previousF != this);
				previousF = this;
				OnGiveKeyboardFocus();
			}
		}

		public virtual void KeepKeyboardFocus()
		{
		}

		/// <summary>
		/// Acts only on the currently focused window, so `KillAllKeyboardFocus` can call it on
		/// every program without side effects on the rest.
		/// </summary>
		public virtual void KillKeyboardFocus(KillKeyboardFocusOrigin origin)
		{
			if(FenetreFocusManager.GetCurrent() == this)
			{
				DebugLogList.LogFocus("KILL focus from " + fenetre.nf_Traduit + " | OS=" + osTarget);
				FenetreFocusManager.SetCurrent(null);
				SetKeyboardFocus(false, true);
				OnKillKeyboardFocus(origin);
			}
		}

		/// <summary>
		/// Passes focus changes on to the content's keyboard handler when the content has one.
		/// </summary>
		public virtual void OnGiveKeyboardFocus()
		{
			if(fenetre.content.keyboardWindowInteract)
			{
				fenetre.content.keyboardWindowInteract.OnGiveKeyboardFocus();
			}
		}

		public virtual void OnKillKeyboardFocus(KillKeyboardFocusOrigin origin)
		{
			if(fenetre.content.keyboardWindowInteract)
			{
				fenetre.content.keyboardWindowInteract.OnKillKeyboardFocus();
			}
		}

		public virtual void UnHideFocusBlocker()
		{
		}

		void SetKeyboardFocus(bool onOff, bool _withHighlight)
		{
			fenetre.SetKeyboardFocus(onOff, _withHighlight);
		}

		/// <summary>
		/// A close story lock blocks user closing with a thought bubble; direct `CloseWin` calls
		/// ignore the lock.
		/// </summary>
		public virtual void ManualCloseWinOnCondition()
		{
			if(close_storyLocked)
			{
				BubbleThoughtManager.Call(BubbleT.cannotCloseYet);
				return;
			}

			CloseWin();
		}

		public GameObject GetBarreHaute()
		{
			return fenetre.barreh;
		}

		public void Show()
		{
			fenetre.content.Show();
		}

		public void Hide()
		{
			fenetre.content.Hide();
		}

		public void HideComplete()
		{
			fenetre.gameObject.SetActive(false);
		}

		public void ShowComplete()
		{
			fenetre.gameObject.SetActive(true);
		}

		public bool IsVisible()
		{
			return fenetre.content.visible;
		}

		public void SetSiblingTo(int a)
		{
			fenetre.SetSiblingTo(a);
		}

		public void UpdateName()
		{
			fenetre.UpdateName();
		}

		public virtual string GetDynamicTitleName()
		{
			return fenetre.nf_Traduit ?? "";
		}

		/// <summary>
		/// Closes open or opening windows without animation, on every console; the exclusion list
		/// is matched against each window's configuration name.
		/// </summary>
		public static void CloseAll(ProgramConfigName[] excludes = null)
		{
			if(excludes == null || excludes.Length == 0)
			{
				foreach(ProgramsF programsF in liste.Where(_action => _action.IsOpen()))
				{
					programsF.CloseWin(true);
				}
			}
			else
			{
				foreach(ProgramsF programsF in liste.Where(_action =>
					          !excludes.Contains(_action.GetFenetreConfig()) && _action.IsOpen()))
				{
					programsF.CloseWin(true);
				}
			}
		}

		public void PrintWord(string _wordToTranslate, MSGcolor _msc = MSGcolor.grey)
		{
			MSG.PrintWord(_wordToTranslate, GetOsTargetDynamic(), _msc);
		}

		public void PrintText(string _translatedTxt, MSGcolor _msc = MSGcolor.grey, ReadmeCat prg = ReadmeCat.none)
		{
			MSG.PrintText(_translatedTxt, GetOsTargetDynamic(), _msc, prg);
		}

		public void PrintState(string _state, MSGcolor _msc = MSGcolor.grey, ReadmeCat readmeCat = ReadmeCat.none)
		{
			MSG.PrintState(_state, GetOsTargetDynamic(), _msc, readmeCat);
		}

		public void PrintSentence(string _sentence, MSGcolor _msc = MSGcolor.grey, ReadmeCat readmeCat = ReadmeCat.none)
		{
			MSG.PrintSentence(_sentence, GetOsTargetDynamic(), _msc, readmeCat);
		}

		public void PrintAlreadyOpened(MSGcolor _msc = MSGcolor.grey)
		{
			MSG.PrintAlreadyOpened("", GetOsTargetDynamic(), _msc);
		}

		public void PrintNotOpened(MSGcolor _msc = MSGcolor.grey)
		{
			MSG.PrintText_OnCurrent(StringPasDispo(), MSGcolor.red, OSTarget.neutral, ReadmeCat.none);
		}

		public static string StringPasDispo()
		{
			return MSG.GetWord("procedure") + " " + MSG.GetWord("indispo");
		}

		public void PrintWord(string _wordToTranslate, ProgramsF actionF)
		{
			MSG.PrintText(actionF.GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetWord(_wordToTranslate),
				actionF.GetOsTargetDynamic());
		}

		public void PrintSentence(string _sentenceToTranslate, ProgramsF actionF)
		{
			MSG.PrintText(actionF.GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetSentence(_sentenceToTranslate),
				actionF.GetOsTargetDynamic());
		}

		/// <summary>
		/// Returns the console the window is shown on after `MoveFenetre`, falling back to the
		/// owning OS while `osParent` is `all`; the Print and most anomaly helpers write to that
		/// console.
		/// </summary>
		public OSTarget GetOsTargetDynamic()
		{
			if(fenetre.osParent != OSTarget.all)
			{
				return fenetre.osParent;
			}

			return osTarget;
		}

		public void CompAnomaly(string _alreadyTranslated, string _alreadyTranslated2 = "",
			ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteComposite(_alreadyTranslated, _alreadyTranslated2, GetOsTargetDynamic(), readmeCat);
		}

		public void CompAnomaly(AnomalyString _anomaly, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteComposite(
				_anomaly,
				GetOsTargetDynamic());
		}

		void IProgram.PrintWord(string _wordToTranslate, MSGcolor _msc)
		{
			PrintWord(_wordToTranslate, _msc);
		}

		public void CompAnomalyQuery(AnomalyString _queryName, ProgramsF actionF = null, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteQuery(_queryName, actionF ?? this, GetOsTargetDynamic(), readmeCat);
		}

		public void CompAnomalyQuerySelf(AnomalyString _queryName)
		{
			CompAnomalyQuery(_queryName, this);
		}

		public void CompAnomalyQueryFast(AnomalyString _queryName, ProgramsF actionF = null, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteQueryFast(_queryName, actionF ?? this, GetOsTargetDynamic(), readmeCat);
		}

		/// <summary>
		/// The `ExecuteDetailled` overloads use the owning `osTarget` rather than the console where
		/// the window is shown.
		/// </summary>
		public void CompAnomalyWord(string _wordToTranslate, ProgramsF actionF, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, _wordToTranslate, actionF, false, timeSpan, readmeCat);
		}

		public void CompAnomalyWord(string _wordToTranslate, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, _wordToTranslate, this, false, timeSpan, readmeCat);
		}

		public void CompAnomalyText(string _translatedTxt, ProgramsF actionF, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, _translatedTxt, actionF, true, timeSpan, readmeCat);
		}

		public void CompAnomalyText(string _translatedTxt, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, _translatedTxt, this, true, timeSpan, readmeCat);
		}

		public void CompAnomalyString(AnomalyString _anomalyString, ProgramsF actionF, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, MSG.GetAnomaly(_anomalyString), actionF, true, timeSpan, readmeCat);
		}

		public void CompAnomalyString(AnomalyString _anomalyString, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, MSG.GetAnomaly(_anomalyString), this, true, timeSpan, readmeCat);
		}

		public void CompAnomalySentence(string _sentenceToTranslate, ProgramsF actionF, TimeSpan timeSpan = default, ReadmeCat language = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, MSG.GetSentence(_sentenceToTranslate), actionF, true, timeSpan, language);
		}

		public void CompAnomalySentence(string _sentenceToTranslate, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.none)
		{
			PrgAnomaly.ExecuteDetailled(this.osTarget, MSG.GetSentence(_sentenceToTranslate), this, true, timeSpan, readmeCat);
		}

		/// <summary>
		/// Shared command parser. It returns False when not installed or the command word is not
		/// one of `cmdNames`. A story lock runs the callback or shows the impossible popup and
		/// consumes the command. One token toggles the window; two or more need it fully open, then
		/// try min/max.
		/// </summary>
		public CmdState OnCmd_Basic([NotNull] string[] cmdNames, string cutDebut, string cutValeur0,
			int valuesCount, bool storyLock, UnityAction storyLockResult = null)
		{
			if(!installed)
			{
				return CmdState.False;
			}

			if(!cmdNames.Contains(cutDebut))
			{
				return CmdState.False;
			}

			if(storyLock)
			{
				if(storyLockResult != null)
				{
					storyLockResult();
				}
				else
				{
					PopupManager.DisplayImpossible(TypePopup.cmd_polyfab);
				}

				return CmdState.True;
			}

			// Example: two tokens "name min" on SC minimise an open window and return True; three
			// tokens pass the open check but `TryMinMax` fails, giving Continue; zero tokens also
			// give Continue.
			switch(valuesCount)
			{
				case >= 2:
					if(!IsOpen(true))
					{
						PrintNotOpened();
						return CmdState.True;
					}

					return OnCmd_MinMax2(cutValeur0, valuesCount);

				case 1:
					ExecuteOrClose();
					return CmdState.True;

				default: return OnCmd_MinMax2(cutValeur0, valuesCount);
			}
		}

		public bool OnCmd_MinMax(string cmd, int valuesCount)
		{
			return TryMinMax(cmd, valuesCount);
		}

		public CmdState OnCmd_MinMax2(string cmd, int valuesCount)
		{
			if(TryMinMax(cmd, valuesCount) == false)
			{
				return CmdState.Continue;
			}

			return CmdState.True;
		}

		/// <summary>
		/// Only exactly two tokens on the SC console are accepted; the min or max word is consumed
		/// even when the window is closed, in which case the not-opened message is printed.
		/// </summary>
		bool TryMinMax(string cmd, int valuesCount)
		{
			if(valuesCount != 2 || osTarget != OSTarget.scOs)
			{
				return false;
			}

			switch(cmd)
			{
				case "min":
					if(IsOpen())
					{
						Minimiser();
					}
					else
					{
						PrintNotOpened();
					}

					return true;
				case "max":
					if(IsOpen())
					{
						Maximiser();
					}
					else
					{
						PrintNotOpened();
					}

					return true;
				default: return false;
			}
		}

		/// <summary>
		/// The default command and crypto hooks below only log; program types that support these
		/// features override them.
		/// </summary>
		public virtual void OnCmd_Exe()
		{
			Debug.Log("No implementation of OnCmd_Exe on: " + fenetre.nf_Traduit);
		}

		public virtual void OnCmd_Stop()
		{
			Debug.Log("No implementation of OnCmd_Stop on: " + fenetre.nf_Traduit);
		}

		public virtual void OnCmd_Reset()
		{
			Debug.Log("No implementation of OnCmd_Reset on: " + fenetre.nf_Traduit);
		}

		public virtual bool CanReceiveCrypto()
		{
			Debug.Log("No implementation of CanReceiveCrypto on: " + fenetre.nf_Traduit);
			return false;
		}

		public virtual void OnCryptoStart()
		{
			Debug.Log("No implementation of CryptoStart on: " + fenetre.nf_Traduit);
		}

		public virtual void OnCryptoCompleted()
		{
			Debug.Log("No implementation of CryptoComplete on: " + fenetre.nf_Traduit);
		}

		public virtual void OnCryptoCancelled()
		{
			Debug.Log("No implementation of CryptoCancelled on: " + fenetre.nf_Traduit);
		}


		public virtual void OnCallEnter()
		{
			Debug.Log("No implementation of OnCallEnter on: " + fenetre.nf_Traduit);
		}

		public virtual void SetRawImageTexture(RenderTexture _rt)
		{
			Debug.LogError("No implementation of SetRawImageTexture on: " + fenetre.nf_Traduit);
		}

		public virtual void AskSyncInfoFrom(SyncInfoOrigin origin)
		{
			Debug.LogError("No implementation of OnSyncInfo for " + origin + " on: " + fenetre.nf_Traduit);
		}

		/// <summary>
		/// Used when a console shuts down: each window of that OS is removed without animation, and
		/// terminals also lose their command history.
		/// </summary>
		public static void CloseAll_ByShutdown(OSTarget _osTarget)
		{
			DebugLogList.LogWindows("closeAllWindows_byShutdown");
			foreach(ProgramsF programsF in liste.Where(t => t.osTarget == _osTarget))
			{
				if(programsF.GetType() == typeof(PrgTerminal))
				{
					(programsF as PrgTerminal)?.graph.ClearAllHistory();
				}

				programsF.fenetre.Suppression(true);
			}
		}

		public virtual bool CanCloseOnFenleren()
		{
			return true;
		}

		/// <summary>
		/// Starts at index 1, so the first registered program is never removed here; nothing is
		/// removed in map editor mode. Afterwards the SC surveillance and terminal windows are
		/// restored if minimised.
		/// </summary>
		public static void CloseAll_FromFenleren()
		{
			for(int i = 1; i < liste.Count; i++)
			{
				if(liste[i].CanCloseOnFenleren() && VarG.gameMode != GameMode.infiniteFeuilles_mapEditor)
				{
					liste[i].fenetre.Suppression(true);
				}
			}

			if(GetAByOS<PrgSurveillance>(OSTarget.scOs).fenetre.IsMinimized())
			{
				GetAByOS<PrgSurveillance>(OSTarget.scOs).Maximiser();
			}

			if(GetAByOS<PrgTerminal>(OSTarget.scOs).fenetre.IsMinimized())
			{
				GetAByOS<PrgTerminal>(OSTarget.scOs).Maximiser();
			}
		}

		/// <summary>
		/// Matched by exact runtime type, so a subclass of a listed type is not excluded.
		/// </summary>
		static readonly HashSet<Type> _executeAllExcludes = new HashSet<Type>()
		{
			typeof(PrgCombat), typeof(PrgFirewall), typeof(PrgVirtualShell),
			typeof(PrgPictureViewer), typeof(PrgResolve),
		};

		/// <summary>
		/// Runs the normal `Execution` path for each remaining program, so install, Lyoko and
		/// story-lock checks still apply.
		/// </summary>
		public static void ExecuteAll()
		{
			foreach (ProgramsF programsF in liste.Where(af => !_executeAllExcludes.Contains(af.GetType())))
			{
				programsF.Execution();
			}
		}
		
		static int totalWindowOpened;

		/// <summary>
		/// Counts open or opening windows on all consoles and caches the total;
		/// `GetTotalOpenedWindows` returns the cached value until this runs again.
		/// </summary>
		public static void UpdateTotalOpenedWindows()
		{
			int t = 0;
			foreach (ProgramsF programsF in liste)
			{
				if (programsF.IsOpen())
				{
					t++;
				}
			}

			totalWindowOpened = t;

			if (TransferBar.graph != null)
			{
				TransferBar.graph.UpdateOpenedWindowsStat();
			}
		}

		public static int GetTotalOpenedWindows()
		{
			return totalWindowOpened;
		}

		/// <summary>
		/// Unlike the cached total, this also counts windows still closing, and it compares exact
		/// types.
		/// </summary>
		public static int GetTotalOpenedWindows_OfType(Type t)
		{
			return liste.Count(af => (af.IsOpen() || af.IsClosing()) && af.GetType() == t);
		}





		/// <summary>
		/// Closes every open SC window for a reboot and queues those to reopen. The virtual shell
		/// goes first, physics-model scan cards and the listed types are not reopened, and com
		/// cards and navskid controls go to their own queues and close after the rest.
		/// </summary>
		public static void CloseAllByReboot()
		{
			Debug.Log("REBOOT/ CloseAllPRG");
			reopenOnReboot.Clear();

			List<ProgramsF> noPriority = new List<ProgramsF>();

			foreach(ProgramsF af in liste.Where(af => af.IsOpen() && af.osTarget == OSTarget.scOs))
			{
				try
				{
					if(af is PrgCarthageCountdown)
					{
						Debug.Log("carthage countdown to reopen ADDED");
					}

					// The switch case order matters: the scan card pattern with `physicsModel`
					// must come before the general scan card case, or those cards would be queued.
					switch(af)
					{
						case PrgComCard prgComCard:
							reopenOnReboot_comCards.Add(prgComCard.nom);
							noPriority.Add(prgComCard);
							break;
						case PrgNavskidControl navskidControl:
							reopenOnReboot_navskids.Add(navskidControl.wUUID);
							noPriority.Add(navskidControl);
							break;
						case PrgVirtualShell virtualShell:
							reopenOnReboot.Insert(0, virtualShell);
							break;
						case PrgScanCard { carteType: CarteScannType.physicsModel }:
							break;
						case PrgScanCard prgScanCard:
							reopenOnReboot.Add(prgScanCard);
							break;
						case PrgScannerIndiv:
						case PrgVirtualCom:
						case PrgStructureCompiler:
						case PrgVehicleCompiler:
						case PrgAnomaly:
						case PrgVideoPlayer:
						case PrgVideoWebmPlayer:
							break;
						default:
							reopenOnReboot.Add(af);
							break;
					}
				}
				catch
				{
					MSG.AffCriticalInfo("error on closing for reboot window " + af);
				}
			}

			var log = "reopenOnReboot: ";

			// Priority windows close before the com cards and navskids; the log line lists the
			// close order.
			foreach(ProgramsF af in reopenOnReboot)
			{
				Debug.Log("REBOOT/ CloseDo = " + af);
				af.CloseWin(true);
				log += af.GetFenetre_TranslatedName() + " > ";
			}

			foreach(ProgramsF af in noPriority)
			{
				Debug.Log("REBOOT/ CloseDo = " + af);
				af.CloseWin(true);
				log += af.GetFenetre_TranslatedName() + " > ";
			}

			Debug.Log(log);
		}


		public virtual void OnCompleteScannerIndiv()
		{
		}

		public virtual void OnCancelScannerIndiv()
		{
		}

		public bool TryDisplayMapCursor(bool _dragBorders, bool otherCondition = false)
		{
			if(!_dragBorders && !otherCondition)
			{
				LockCamControl(false);
				GetGraph().rawCollider.enabled = true;
				GetCam3D().SetMouseEnable(true);
				return true;
			}

			GetGraph().rawCollider.enabled = false;
			GetCam3D().SetMouseEnable(false);

			return false;
		}

		public virtual Camera3D_Manager GetCam3D()
		{
			return null;
		}

		/// <summary>
		/// Only starts the timer; the actual reopening happens one step per tick in
		/// `Reboot_reOpenUpdate`.
		/// </summary>
		protected static void OpenAllByReboot()
		{
			T_PrgReopenAll.Launch();
		}

		/// <summary>
		/// Pauses or resumes the main and spare sources of every program; a program whose frame
		/// callback has not yet set its main source is logged and skipped.
		/// </summary>
		public static void FreezeSounds(bool onOFF)
		{
			if(!ProgramsBridge.allPrgLoaded)
			{
				return;
			}

			DebugLogList.LogAudio("freeze programsf sounds " + onOFF);
			foreach(ProgramsF programs in liste)
			{
				if(programs.audioSourceFenetre == null)
				{
					Debug.LogError(" _ ID : " + programs.GetFenetre_OriginalName() + " hasn't audioSourceFenetre");
					continue;
				}

				if(onOFF)
				{
					programs.audioSourceFenetre.Pause();
					foreach(AudioSource source in programs.instantiatedSources)
					{
						if(source != null)
						{
							source.Pause();
						}
					}
				}
				else
				{
					programs.audioSourceFenetre.UnPause();
					foreach(AudioSource source in programs.instantiatedSources)
					{
						if(source != null)
						{
							source.UnPause();
						}
					}
				}
			}

			BanqueSonore.MuteFenetresOverallViaPause(onOFF);
		}

		/// <summary>
		/// Each time the timer's `TryDecrement` returns true, one entry reopens. Example: queue
		/// [shell, A], com cards [x], no navskids: ticks reopen the shell, then A, then card x, and
		/// the fourth tick finds everything empty and stops the timer.
		/// </summary>
		public static void Reboot_reOpenUpdate()
		{
			if(T_PrgReopenAll.TryDecrement())
			{
				if(reopenOnReboot.Count >= 1)
				{
					// The brain analyzer reopens only if it still has a selection; when it has
					// none, the entry is dropped.
					if(reopenOnReboot[0] == GetAByOS<PrgVBrainAnalyzer>(OSTarget.scOs))
					{
						if(GetAByOS<PrgVBrainAnalyzer>(OSTarget.scOs).selectedLW != null)
						{
							reopenOnReboot[0].Execution(false, false);
						}
					}
					else if(reopenOnReboot[0].GetType() == typeof(PrgVirtualShell))
					{
						// A shell closed while connected reconnects directly instead of just
						// opening, and the flag is cleared so later reboots start fresh.
						if(reopenOnReboot[0] is PrgVirtualShell {reopenAsConnectedAfterReboot: true} virtualCall)
						{
							virtualCall.TryConnexion(true, false);
							virtualCall.reopenAsConnectedAfterReboot = false;
						}
						else
						{
							reopenOnReboot[0].Execution(false, false);
						}
					}
					else if(reopenOnReboot[0].GetType() == typeof(PrgInhibitors))
					{
						// Inhibitors reopen on the tower saved before the reboot.
						if(reopenOnReboot[0] is PrgInhibitors inhibitors)
						{
							inhibitors.SetTowerAndExecute(inhibitors.rebootTowerSave);
						}
					}
					else
					{
						reopenOnReboot[0].Execution(false, false);
					}

					reopenOnReboot.RemoveAt(0);
				}
				else
				{
					reopenOnReboot.Clear();
					if(reopenOnReboot_comCards.Count >= 1)
					{
						PrgComCard.OpenFor(reopenOnReboot_comCards[0], false, false);
						reopenOnReboot_comCards.RemoveAt(0);
					}
					else
					{
						reopenOnReboot_comCards.Clear();
						if(reopenOnReboot_navskids.Count >= 1)
						{
							GetBywUUID(reopenOnReboot_navskids[0]).Execution(false);
							reopenOnReboot_navskids.RemoveAt(0);
						}
						else
						{
							reopenOnReboot_navskids.Clear();
							T_PrgReopenAll.Stop();
						}
					}
				}
			}

			// Keeps the reboot window above the windows being reopened.
			if(GetAByOS<PrgReboot>(OSTarget.scOs).IsVisible())
			{
				GetAByOS<PrgReboot>(OSTarget.scOs).PushFront(false);
			}
		}

		public virtual void OnCutsceneStarts()
		{
		}

		/// <summary>
		/// Stops the staged reopen and clears only the main queue; the com card and navskid queues
		/// keep their entries.
		/// </summary>
		public static void RazTimerReOpen()
		{
			T_PrgReopenAll.Stop();
			reopenOnReboot.Clear();
		}

		/// <summary>
		/// Each line is "name=x,y" with the Fenetre_ prefix removed and local coordinates rounded,
		/// for example "Terminal=120,-45". New lines are prepended, so the text lists windows in
		/// reverse registry order.
		/// </summary>
		public static string GetListOfWindowPositions()
		{
			string result = "";
			foreach(ProgramsF pf in liste)
			{
				if(pf == null || pf.fenetre == null)
				{
					continue;
				}

				result = pf.fenetre.name.Replace("Fenetre_", "") + "=" +
				         Mathf.Round(pf.fenetre.GetComponent<RectTransform>().localPosition.x) + "," +
				         Mathf.Round(pf.fenetre.GetComponent<RectTransform>().localPosition.y) + "\n" + result;
			}

			return result;
		}

		/// <summary>
		/// Closes every program that needs the Lyoko connection, except the SC terminal.
		/// </summary>
		protected static void CloseByLyokoDeconnexion()
		{
			foreach(ProgramsF af in liste.Where(af => af != GetAByOS<PrgTerminal>(OSTarget.scOs) && af.needLyokoConnect))
			{
				af.CloseWin();
			}
		}

		/// <summary>
		/// The getters from here on return neutral values (empty text, -1, default config, zero
		/// vectors) while no Fenetre is bound.
		/// </summary>
		public string GetFenetre_TranslatedName()
		{
			if(fenetre != null)
			{
				return fenetre.nf_Traduit;
			}

			return "";
		}

		public string GetFenetre_OriginalName()
		{
			return reset_Nfenetre.ToString();
		}

		public int GetFenetreId()
		{
			if(fenetre != null)
			{
				return fenetre.idFenetre;
			}

			return -1;
		}

		public ProgramConfigName GetFenetreConfig()
		{
			if(fenetre != null)
			{
				return fenetre.nf;
			}

			return default;
		}

		public Vector3 GetFenetrePos()
		{
			if(fenetre != null)
			{
				return fenetre.transform.position;
			}

			return Vector3.zero;
		}


		public Vector2 GetFenetreAnchorPos()
		{
			if(fenetre != null)
			{
				return fenetre.GetComponent<RectTransform>().anchoredPosition;
			}

			return Vector2.zero;
		}

		/// <summary>
		/// Returns the live registry, not a copy, so the save code sees the current instances.
		/// </summary>
		public static List<ProgramsF> GetListForLoadSave()
		{
			return liste;
		}

		/// <summary>
		/// `boolValue` changes meaning with the event: animation bypass for close, direct open for
		/// open, and the lock state for the two lock events.
		/// </summary>
		public void Do_OsEvent(OsEventType osEvent, bool boolValue)
		{
			switch(osEvent)
			{
				case OsEventType.program_close:
					CloseWin(boolValue);
					break;
				case OsEventType.program_open:
					OpenWin(false, boolValue);
					break;
				case OsEventType.program_closeInputLocked:
					close_storyLocked = boolValue;
					break;
				case OsEventType.program_openInputLocked:
					open_storyLocked = boolValue;
					break;
			}
		}

		/// <summary>
		/// Both lock flags are restored by reflection in `LoadPrgSave` because they carry
		/// `InfoSave`.
		/// </summary>
		[InfoSave]
		public bool close_storyLocked = false;
		[InfoSave]
		public bool open_storyLocked = false;

		/// <summary>
		/// Sets the lock on every instance whose configuration is in the list, on all consoles.
		/// </summary>
		public static void SetClose_StoryLocked(ProgramConfigName[] configNames, bool onOff)
		{
			foreach(ProgramsF programsF in liste.Where(af =>
				          configNames.Contains(af.GetFenetreConfig())))
			{
				programsF.close_storyLocked = onOff;
			}
		}

		public static void SetOpen_StoryLocked(ProgramConfigName[] configNames, bool onOff)
		{
			foreach(ProgramsF programsF in liste.Where(af =>
				          configNames.Contains(af.GetFenetreConfig())))
			{
				programsF.open_storyLocked = onOff;
			}
		}

		/// <summary>
		/// `&amp;&amp;` binds tighter than `||`: true on SC, or on Jérémie's console only while it
		/// is branched to SC.
		/// </summary>
		public static bool IsUsingScOrBranchedLp()
		{
			return RealWorld.Pupitre.GetCurrentlyUsedOS() == OSTarget.scOs ||
			       RealWorld.Pupitre.GetCurrentlyUsedOS() == OSTarget.jeremieOs &&
			       RealWorld.PupitreLp.instance.branchedToSc;
		}

		/// <summary>
		/// False when the program is absent or is a `ProgramsF` not installed; a found T that is
		/// not a `ProgramsF` counts as installed.
		/// </summary>
		public static bool CheckInstall<T>(OSTarget osOrigin)
		{
			if(GetAByOS<T>(osOrigin, true) == null)
			{
				return false;
			}

			if(GetAByOS<T>(osOrigin) is ProgramsF {installed: false})
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Remote use needs three things: the remote proxy for T on the origin console installed
		/// (when one exists), the program itself installed on that console, and the console at the
		/// command prompt; only the boot check prints a message for the player.
		/// </summary>
		public static bool UseRemoteCheckOrigin<T>(OSTarget osOrigin)
		{
			if(RealWorld.Pupitre.GetByOS(osOrigin).GetProgramFRP<T>(true) != null &&
			   RealWorld.Pupitre.GetByOS(osOrigin).GetProgramFRP<T>().installed == false)
			{
				Debug.Log("PROGRAM REMOTE NOT INSTALLED ON " + osOrigin);
				return false;
			}

			if(GetAByOS<T>(osOrigin) is ProgramsF {installed: false} programsF)
			{
				Debug.Log(programsF.GetFenetre_OriginalName() + " NOT INSTALLED ON SC (needed also for remote)");
				return false;
			}

			if(RealWorld.Pupitre.GetByOS(osOrigin).GetStatus() != RealWorld.BootStatus.commandInput)
			{
				MSG.PrintSentence_OnCurrent("osOriginForRemoteNotBooted", MSGcolor.orange);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Resets the static state for a restart. The `ProgramsBridge` flags and the reopen timer
		/// are left as they are; `CreateAll` resets the flags when it rebuilds.
		/// </summary>
		public static void RazAllPrg_FromRestart()
		{
			liste.Clear();
			lastAf = null;
			previousF = null;

			reopenOnReboot.Clear();
			reopenOnReboot_comCards.Clear();
			reopenOnReboot_navskids.Clear();

			firstLoadReady = false;

			totalGraphToCreate = 0;
			totalGraphCreated = 0;
		}

		public virtual void Load_Param_FromSavegame(ProgramsFData data)
		{
		}

		public virtual void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
		{
		}

		/// <summary>
		/// Restores the program state saved for each wUUID. Lyoko connection entries load first and
		/// virtual shell entries next, each removed from `data.prgSubData` once applied, so `data`
		/// is changed and the general pass does not load them again.
		/// </summary>
		public static void LoadFromGameSave(ProgramsFData data)
		{
			if(data == null)
			{
				return;
			}

			PrgScStatus.confirmCalibrationRequired = data.confirmCalibrationRequired;

			//lyokoConnectFix
			for(int i = data.prgSubData.Count - 1; i >= 0; i--)
			{
				// Walking backwards keeps the remaining indices valid while entries are removed.
				ProgramsF pF = GetBywUUID(data.prgSubData[i].wUUID);
				if(pF != null && pF.GetType() == typeof(PrgLyokoConnect))
				{
					pF.LoadPrgSave(data.prgSubData[i], data);
					data.prgSubData.Remove(data.prgSubData[i]);
				}
			}

			//vshellConnectFix
			for(int i = data.prgSubData.Count - 1; i >= 0; i--)
			{
				ProgramsF pF = GetBywUUID(data.prgSubData[i].wUUID);
				if(pF != null && pF.GetType() == typeof(PrgVirtualShell))
				{
					pF.LoadPrgSave(data.prgSubData[i], data);
					data.prgSubData.Remove(data.prgSubData[i]);
				}
			}

			// Entries whose wUUID no longer matches a registered instance (after a change in
			// creation order or instance count) are skipped silently.
			foreach(PrgSubData prgSubData in data.prgSubData)
			{
				ProgramsF pF = GetBywUUID(prgSubData.wUUID);
				if(pF == null)
				{
					continue;
				}

				pF.LoadPrgSave(prgSubData, data);
			}

			// Auto superscan is set up again only on consoles already at the command prompt.
			if(data.autoSuperscanEnabled)
			{
				foreach(RealWorld.Pupitre pupitre in RealWorld.Pupitre.liste)
				{
					if(pupitre.GetStatus() != RealWorld.BootStatus.commandInput)
					{
						continue;
					}

					PrgSuperscan.SetupAutoScan(true, false, pupitre.infos.osTarget);
				}
			}

			//video
			VideoPlayer3D.Instance.LoadFromGameSave_Param(data);

			var prgVmap = GetA_SC<PrgVirtualMap>();

			// After the camera state loads, the virtual map camera follows the Skidbladnir guide
			// when the map is open on the Carthage territory and a guide exists.
			VirtualWorld.VmapCam.instance.LoadFromGameSave(data.camVmap);
			if(prgVmap.IsOpen() && prgVmap.GetDisplayedTerritoireType() ==
			   VirtualWorld.TerritoireType.extraterreCarthage && VarG.skidbladnir.GetGuide() != null)
			{
				VirtualWorld.VmapCam.instance.rtsCam.Follow(VarG.skidbladnir.GetGuide().transform, true);
			}

			GlobalMap3D.instance.LoadFromGameSave(data.camGmap);
			NetHack3D.instance.LoadFromGameSave(data.camNetHack, data);
		}

		/// <summary>
		/// Restores one instance. Saved fields first, then the install state through the path
		/// allowed for this remote type, then reduced size, open state and position, with subclass
		/// hooks before and after opening.
		/// </summary>
		public void LoadPrgSave(PrgSubData sD, ProgramsFData data)
		{
			//autoSaveProps
			foreach(FieldInfo fieldInfo in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
				         .Where(f => f.IsDefined(typeof(InfoSaveAttribute), false)))
			{
				// Fields are matched by name in the saved dictionary; a field with no entry keeps
				// its current value, and a stored value of the wrong type makes `SetValue` throw.
				if(sD._autoSaved.TryGetValue(fieldInfo.Name, out object result))
				{
					fieldInfo.SetValue(this, result);
				}
			}

			// Installing with `direct` true is passed on to the remote status sync in `Install`.
			if(sD.installed)
			{
				if(CanInstallThroughRemote())
				{
					InstallThroughRemote();
				}
				else
				{
					Install(true);
				}
			}
			else
			{
				if(CanUninstallThroughRemote())
				{
					UninstallThroughRemote();
				}
				else
				{
					Uninstall(true);
				}
			}

			if(sD.tailleReduite)
			{
				GetBywUUID(sD.wUUID).fenetre.LoadTailleReduite();
			}

			// A Franz bubble is closed without animation when Franz is not virtualised, and the
			// method returns early, so its position and `Load_Param_FromSavegame` are not
			// restored.
			if(GetBywUUID(sD.wUUID).GetType() == typeof(PrgBubbleFranz) && !VarG.franz.IsVirt())
			{
				CloseWin(true);
				return;
			}
			else
			{
				Load_Param_FromSavegame_PRE_OPEN(data);
				// The virtual shell is left out here; its open state is handled by its own load,
				// which runs before the general pass.
				if(GetBywUUID(sD.wUUID).GetType() != typeof(PrgVirtualShell))
				{
					switch((OpenCloseStatus) sD.ocs)
					{
						case OpenCloseStatus.ouverture:
						case OpenCloseStatus.ouvert:
							OpenWin(true, true);
							break;

						// A window saved while closing is opened directly and then closed with
						// animation so it ends in the closed state.
						case OpenCloseStatus.fermeture:
							OpenWin(true, true);
							CloseWin();
							break;

						case OpenCloseStatus.ferme:
							CloseWin(true);
							break;
					}
				}
			}

			// Position is applied after opening and closing, so window animations cannot move it
			// away again.
			fenetre.GetComponent<RectTransform>().anchoredPosition = sD.anchorPos;

			Load_Param_FromSavegame(data);
		}


		public void DoLightSyncFeedback()
		{
			LightSyncFeedback.SpawnAt(this);
		}

		public virtual void Sync_InfoComplete(SyncInfoOrigin origin, params object[] args)
		{
		}

		/// <summary>
		/// Finishes pending installs on every CD player found in the shared device list, whatever
		/// console it belongs to.
		/// </summary>
		public static void CompleteAllInstalls()
		{
			foreach(PrgCdPlayer prgCdPlayer in Generic_PrgDevicePlayer.genericPrgList.OfType<PrgCdPlayer>())
			{
				if(prgCdPlayer.IsInstalling())
				{
					prgCdPlayer.graph.CompleteInstall();
				}
			}
		}

		public Rect GetFenetreRect()
		{
			return fenetre.GetRect();
		}

		/// <summary>
		/// Needs every window's graph to exist; calling before `CreateAll` finishes fails on the
		/// unbound instances.
		/// </summary>
		public static void CallPostInit()
		{
			foreach(ProgramsF programs in liste)
			{
				programs.GetGraph().OnVarGLoaded();
			}
		}

		/// <summary>
		/// Subclasses set this when `GetSyncWindow` returns a mini window that `CloseFinished`
		/// should hide.
		/// </summary>
		protected bool hasSyncWindow;


		/// <summary>
		/// Replaced at the start of each `CreateAll` and cleared once all window init tasks are
		/// awaited.
		/// </summary>
		public static List<Task> createTasks;
		public static AsyncOperationHandle<GameObject> handle;
		/// <summary>
		/// `totalGraphToCreate` counts windows instantiated, and `totalGraphCreated` counts content
		/// that reported back through `OnFContentCreated`.
		/// </summary>
		static int totalGraphToCreate;
		static int totalGraphCreated;
	}
}

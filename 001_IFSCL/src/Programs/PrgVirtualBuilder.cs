/*
 * Runs the virtual builder window, where the player queues up to five virtual builds, submits
 * their parameters, simulates, compiles over time and finally confirms them. TrySubmitValue both
 * queues builds (through AddVirtualBuild) and stores submitted values, and every accepted
 * parameter change clears readyToCompile, so the simulation must pass again before StartCompile
 * accepts. While isBuilding is set, UpdateTimers polls progress and raises CallError on hard
 * errors, then switches to waitForFinalConfirm once all builds finish. Confirm re-validates and
 * materializes the builds. Shared state is the static VirtualBuild.buildsCalled list plus the
 * three flags, which UpdateResume redraws.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;
using UnityEngine.UI;
using EvdevoTools;
using IFSCL.UI;

namespace IFSCL.Programs
{
	public class PrgVirtualBuilder : ProgramsF<FVirtualBuilderPrefab>
	{
		/// <summary>
		/// True from a successful StartCompile until UpdateTimers sees every build finished or
		/// CallError/InitMessages clear it; while set, TrySubmitValue and RestoreBuildParameters
		/// refuse changes.
		/// </summary>
		public bool isBuilding;
		/// <summary>
		/// Set by UpdateTimers when all builds have finished compiling; only then does Confirm do
		/// anything. Cleared on open, on InitMessages and on close.
		/// </summary>
		public bool waitForFinalConfirm;
		public bool waitStoppedBeforeFinalConfirm_Once;

		/// <summary>
		/// The build the resume panel describes; set by submits, by AddVirtualBuild, by
		/// StartCompile (first queued build) and by FillersUpdate as builds complete. Null shows
		/// "waiting for build".
		/// </summary>
		public VirtualBuild latestBuildModified;
		/// <summary>
		/// Set only through SetReadyToCompile; true means the last simulation passed with no errors
		/// and no parameter was changed since, which StartCompile requires.
		/// </summary>
		public bool readyToCompile;

		/// <summary>
		/// Unity calls this once after the first scene loads; each delegate looks up the program
		/// instance at call time, so other code can reach it through ProgramsBridge without
		/// referencing this type.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.virtualBuilderWaitForFinalConfirm = () =>
				ProgramsF.GetA_SC<PrgVirtualBuilder>(false).waitForFinalConfirm;

			// Routes a module command to the build named "skid" as
			// b_ModuleSystemListSettingsConfirmed, which TrySubmitValue passes to
			// Skidbladnir.TestAddNewCommand.
			ProgramsBridge.virtualBuilderTrySubmitSkidCommand = _m =>
				ProgramsF.GetA_SC<PrgVirtualBuilder>(false).TrySubmitValue("skid", VirtualBuildValue.b_ModuleSystemListSettingsConfirmed, _m, "");
        
			ProgramsBridge.virtualBuilderTrySubmit = (_n, _vbv, _v) =>
				ProgramsF.GetA_SC<PrgVirtualBuilder>(false).TrySubmitValue(_n, _vbv, _v);

			ProgramsBridge.virtualBuilderTrySubmit2 = (_n, _vbv, _v, _v2) =>
				ProgramsF.GetA_SC<PrgVirtualBuilder>(false).TrySubmitValue(_n, _vbv, _v, _v2);
		}

		public override void OnGraphCreated()
		{
			VirtualBuild.RAZ_AllVb(true);

			// Energy profile built from the build costs; it is handed back on close through
			// GiveBackEnergy.
			energyProfile = new EnergieNeeder(DepensesEnergetiques.build);
		}

		public override void Execution(bool _withErrorMessage = true, bool _direct = false)
		{
			// Only a closed window opens; every other open/close state just reports that it is
			// already opened.
			switch (etat)
			{
				case OpenCloseStatus.Closed: OpenWin(_withErrorMessage, _direct); return;
				default: PrintAlreadyOpened(); return;
			}
		}

		public override void OnOpenCall()
		{
			// Resets everything before the window opens so a previous session's queue, flags and
			// indicators do not leak into the new one.
			graph.AS_BuildingLoop.Stop();

			waitForFinalConfirm = false;
			waitStoppedBeforeFinalConfirm_Once = false;
			latestBuildModified = null;
			SetReadyToCompile(false);

			// Empties the shared queue, so the saved copy in buildsCalled_Save is the only way
			// back to earlier parameters.
			VirtualBuild.buildsCalled.Clear();

			foreach (Image i in graph.indicators)
			{
				i.sprite = graph.indicatorAdded;
				i.enabled = false;
			}

			isBuilding = false;
		}

		public override void OnOpenStarted(bool direct)
		{
			InitMessages();
		}

		/// <summary>
		/// Returns the panel to its idle state: clears the flags, resets all builds, rewinds the
		/// wait bars, dims every per-build bar to alpha 0.2, brings the window to front and redraws
		/// the resume. Also used after a stop command during compilation.
		/// </summary>
		public void InitMessages()
		{
			waitStoppedBeforeFinalConfirm_Once = false;

			isBuilding = false;

			VirtualBuild.RAZ_AllVb(false);

			graph.infiniteWaitBar.Raz();
			foreach (InfiniteWaitBar iwb in graph.infiniteWaitBarSeparated)
			{
				iwb.Raz();
				iwb.GetComponent<CanvasGroup>().alpha = 0.2f;
			}

			waitForFinalConfirm = false;
			waitStoppedBeforeFinalConfirm_Once = false;
			latestBuildModified = null;

			graph.animator.Play("virtualBuilder_Idle");

			PushFront();

			UpdateResume();

			graph.AS_BuildingLoop.Stop();
		}

		/// <summary>
		/// Rewrites the resume panel from current state. Name slots show the queued builds in order
		/// and "-" for empty slots, e.g. two queued builds with five slots gives two names and
		/// three dashes. The status block picks building first, then waiting for confirm, then the
		/// parameter view of latestBuildModified.
		/// </summary>
		public void UpdateResume()
		{
			// The text coroutine is stopped while lines are queued with AddLine and restarted at
			// the end.
			graph.StopCR();

			for (int i=0; i<graph.namesTXT.Length; i++)
			{
				if (VirtualBuild.buildsCalled.Count > i)
				{
					graph.namesTXT[i].text = VirtualBuild.buildsCalled[i].GetTranslatedName();
				}
				else
				{
					graph.namesTXT[i].text = "-";
				}
			}

			if (latestBuildModified == null)
			{
				graph.currentBuildTxt.text = "...";
				graph.AddLine("- waiting for build -");
			}
			else
			{
				VirtualBuild curre = latestBuildModified;

				if (isBuilding)
				{
					graph.currentBuildTxt.text = "build. " + curre.GetTranslatedName();
					graph.AddLine("- building -");
					graph.AddLine("\n------------");
					graph.AddLine("\nasset materialization...OK");
					graph.AddLine("\nvirtual laws passed...OK");
					graph.AddLine("\nbuilding blocks confirmed...OK");
					graph.AddLine("\ndistorsion enabled...OK");
				}
				else if (waitForFinalConfirm)
				{
					graph.currentBuildTxt.text = "...";
					graph.AddLine("- wait for confirm -");
				}
				else
				{
					graph.currentBuildTxt.text = "config. " + curre.GetTranslatedName();
					graph.AddLine("- parametric build -");

					// Exact type checks: only these three territory types get the territory
					// parameter listing.
					if (curre.GetType() == typeof(Territoire) || curre.GetType() == typeof(TerritoireCarthage) || curre.GetType() == typeof(TerritoireReplika))
					{
						graph.AddLine("\nbuildCode: " + curre.GetComponent<Territoire>().submittedBuildCode);
						DebugLogList.LogVBuild("DISPLAY digital sea lvl: " + curre.GetComponent<Territoire>().submittedSeaLevel);
						graph.AddLine("\ndigital sea lvl: " + curre.GetComponent<Territoire>().submittedSeaLevel);

						// Replika territories have no way tower values; DoBuildListHaveErrors
						// likewise skips those checks for them.
						if (curre.GetComponent<Territoire>().tType != TerritoireType.Replika)
						{
							graph.AddLine("\nwt. road: " + curre.GetComponent<Territoire>().submittedWayTowerRoad);
							graph.AddLine("\nwt. access:" + curre.GetComponent<Territoire>().submittedWayTowerAccess);
						}

						graph.AddLine("\nbipolar coord: " + curre.GetComponent<Territoire>().submittedBuildBipolarCrd[0] + "_" + curre.GetComponent<Territoire>().submittedBuildBipolarCrd[1]);
						graph.AddLine("\nenergy alloc.: " + curre.GetComponent<Territoire>().submittedEnergy);
					}
					if (curre.GetType() == typeof(GarageSkidState))
					{
						graph.AddLine("\nbuildCode: " + VarG.garageSkid.submittedBuildCode);
						graph.AddLine("\nbipolar coord: " + VarG.garageSkid.submittedBuildBipolarCrd[0] + "_" + VarG.garageSkid.submittedBuildBipolarCrd[1]);
						graph.AddLine("\nenergy alloc.: " + VarG.garageSkid.submittedEnergy);
					}
					// Navskids show only their build code, since TrySubmitValue fills their
					// coordinates and energy automatically.
					if (curre.GetType() == typeof(Skid.Navskid))
					{
						graph.AddLine("\nbuildCode: " + Skid.Navskid.GetNavskidByName(curre.nom).submittedBuildCode);
					}
					if (curre.GetType() == typeof(Skid.Skidbladnir))
					{
						graph.AddLine("\nbuildCode: " + VarG.skidbladnir.submittedBuildCode);
						graph.AddLine("\nbipolar coord: " + VarG.skidbladnir.submittedBuildBipolarCrd[0] + "_" + VarG.skidbladnir.submittedBuildBipolarCrd[1]);
						graph.AddLine("\nenergy alloc.: " + VarG.skidbladnir.submittedEnergy);
						graph.AddLine("\ncmd: " + VarG.skidbladnir.GetTotalCommandsOrdered());
					}
				}
			}

			graph.StartCR();
		}

		/// <summary>
		/// The flag is always stored, but animations play only when the window object is active.
		/// Idle plays only on a true-to-false change, while Ready plays on every call with true.
		/// </summary>
		public void SetReadyToCompile(bool onOff)
		{
			if (graph.gameObject.activeSelf)
			{
				if (readyToCompile && !onOff)
				{
					graph.animator.Play("virtualBuilder_Idle");
				}
				else if (onOff)
				{
					graph.animator.Play("virtualBuilder_Ready");
				}
			}

			readyToCompile = onOff;
		}

		/// <summary>
		/// Takes a snapshot of the queue and has each build save its submitted values. With an
		/// empty queue nothing happens, so an earlier save survives, for example when the window
		/// closes with nothing queued.
		/// </summary>
		public void SaveBuildParameters()
		{
			if (VirtualBuild.buildsCalled.Count > 0)
			{
				VirtualBuild.buildsCalled_Save.Clear();
				foreach (VirtualBuild _vb in VirtualBuild.buildsCalled)
				{
					VirtualBuild.buildsCalled_Save.Add(_vb);
					_vb.SaveSubmits();
				}
				PrintSentence("buildParametersSaved");
			}
		}

		public void RestoreBuildParameters()
		{
			// Refused while compiling or awaiting confirmation, since resubmitting would go
			// through TrySubmitValue, which rejects those states too.
			if (isBuilding || waitForFinalConfirm)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("buildInProgress"));
			}
			else if (waitForFinalConfirm)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("waitingForCompilationConfirm"));
			}
			else
			{
				if (VirtualBuild.buildsCalled_Save.Count > 0)
				{
					// The Where filter is evaluated lazily during the loop, so each saved build is
					// resubmitted through TrySubmitValue with its overallValue just before its
					// saved values are restored. Builds that TrySubmitValue rejects are skipped
					// and keep no restored values.
					foreach (VirtualBuild _vb in VirtualBuild.buildsCalled_Save.Where(_build => TrySubmitValue(_build.GetNom(), _build.overallValue)))
					{
						PrintSentence("buildParametersSaved");
						_vb.RestoreSubmits();

						// Redraws after each restore so the resume shows the restored values of
						// the build just processed.
						UpdateResume();
					}
					PrintSentence("buildParametersRestored");
					PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerON);
				}
				else
				{
					PrintSentence("buildParametersNotFound", MSGcolor.Red);
					PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);
				}
			}
		}

		/// <summary>
		/// Single entry point for build commands. Checks run in order: vehicle restriction, busy
		/// state, build lookup, numeric parsing, open simulation. b_IsDone, c_IsMater or the
		/// Carthage maze then queue the build; any other value type edits an already queued build.
		/// Returns true when the command passed the checks, including when AddVirtualBuild then
		/// reports a problem itself.
		/// </summary>
		public bool TrySubmitValue(string _buildName, VirtualBuildValue vbv = VirtualBuildValue.b_IsDone, string _value = "", string _value2 = "")
		{
			if (OverVehicle.IsOverV(_buildName))
			{
				PopupManager.DisplayFutureOnlyPopup();
				return false;
			}

			if (_value2 != "")
			{
				DebugLogList.LogVBuild("submitValue: " + _buildName + " - parameters: " + _value + " || " + _value2 + "   vbv: " + vbv);
			}
			else if (_value != "")
			{
				DebugLogList.LogVBuild("submitValue: " + _buildName + " - parameter: " + _value + "   vbv: " + vbv);
			}
			else
			{
				DebugLogList.LogVBuild("submitValue: " + _buildName + "   vbv: " + vbv);
			}

			if (isBuilding || waitForFinalConfirm)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("buildInProgress"));
				return false;
			}

			// Resolves the typed name to a build; null means no buildable build matched and the
			// command fails with an unknown-build message.
			VirtualBuild curre = VirtualBuild.GetBuildableByName(_buildName);

			if (curre == null)
			{
				DebugLogList.LogVBuild("vbuild not found (try to find from word: " + _buildName + ")");
				PrintWord("unknownVirtualBuild", MSGcolor.Red);
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);

				return false;
			}

			int val;

			// Numeric value types are validated here, before anything is stored, so the int.Parse
			// calls further down cannot throw for them. Other value types keep the raw string.
			switch (vbv)
			{
				case VirtualBuildValue.a_Coordinates:
					if (!int.TryParse(_value, out val))
					{
						MSG.PrintIncorrect();
						return false;
					}
					if (!int.TryParse(_value2, out val))
					{
						MSG.PrintIncorrect();
						return false;
					}
					break;
				case VirtualBuildValue.d_EnergyNeed:
				case VirtualBuildValue.e_TerritoireSeaLevel:
					if (!int.TryParse(_value, out val))
					{
						MSG.PrintIncorrect();
						return false;
					}
					break;
			}

			// Values cannot change while the simulation scanner is open, because its result would
			// no longer match the submitted values.
			if (PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).IsOpen(false))
			{
				PrintSentence("cannotAddValue_SimInProgress", MSGcolor.Red);
				return false;
			}

			// The Carthage maze is always queued whatever value type was sent, since it has no
			// parameters of its own.
			if (vbv == VirtualBuildValue.b_IsDone || vbv == VirtualBuildValue.c_IsMater || curre == VarG.carthage.GetMaze())
			{
				AddVirtualBuild(curre);
			}
			else
			{
				// Parameters can only be set on a build that was queued first; this keeps every
				// edited build inside buildsCalled, which DoBuildListHaveErrors and Confirm
				// iterate.
				if (VirtualBuild.buildsCalled.Count == 0 || !VirtualBuild.buildsCalled.Contains(curre))
				{
					CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("notAddedToList"));
					return false;
				}

				// These type branches are separate ifs, not else-ifs, so a build matching more
				// than one of them receives the value in each.
				if (curre == VarG.garageSkid)
				{
					switch (vbv)
					{
						case VirtualBuildValue.f_BuildCode:
							VarG.garageSkid.submittedBuildCode = _value;
							break;

						case VirtualBuildValue.a_Coordinates:
							VarG.garageSkid.submittedBuildBipolarCrd = new Vector2Int(int.Parse(_value), int.Parse(_value2));
							break;

						case VirtualBuildValue.d_EnergyNeed:
							VarG.garageSkid.submittedEnergy = int.Parse(_value);
							break;
					}
				}

				if (curre == VarG.skidbladnir)
				{
					Skid.Skidbladnir s = curre as Skid.Skidbladnir;
					if (s != null)
					{
						switch (vbv)
						{
							case VirtualBuildValue.f_BuildCode:
								s.submittedBuildCode = _value;
								break;

							case VirtualBuildValue.a_Coordinates:
								s.submittedBuildBipolarCrd = new Vector2Int(int.Parse(_value), int.Parse(_value2));
								break;

							case VirtualBuildValue.d_EnergyNeed:
								s.submittedEnergy = int.Parse(_value);
								break;

							case VirtualBuildValue.b_ModuleSystemListSettingsConfirmed:
								// TestAddNewCommand returns 0 for an incorrect value, 1 for a
								// wrong order and 2 when the subsystem was added; any other result
								// prints nothing.
								val = s.TestAddNewCommand(_value);
								switch (val)
								{
									case 0:
										CompAnomalyText(MSG.GetSentence("addingBuildCommand") + " - skid - " + MSG.GetWord("incorrectValue"));
										break;

									case 1:
										CompAnomalyText(MSG.GetSentence("addingBuildCommand") + " - skid - " + MSG.GetWord("incorrectOrder"));
										break;

									case 2:
										PrintSentence("skidSubSystemAdded");
										break;
								}
								break;
						}
					}
				}

				if (curre == VarG.navskidP || curre == VarG.navskidR || curre == VarG.navskidS || curre == VarG.navskidY)
				{
					var ns = Skid.Navskid.GetNavskidByName(curre.nom);
					// A navskid only takes a build code. Its coordinates are copied from its own
					// expected coordinates and its energy from the navskid upkeep cost, so the
					// player never enters them.
					if (vbv == VirtualBuildValue.f_BuildCode)
					{
						ns.submittedBuildCode = _value;
						ns.submittedBuildBipolarCrd = ns.buildBipolarCrd;
						ns.submittedEnergy = DepensesEnergetiques.navskid.maintien;
					}
				}

				// The "as" cast matches Territoire and any type derived from it, unlike the exact
				// GetType checks used elsewhere in this class.
				Territoire t = curre as Territoire;
				if (t != null)
				{
					switch(vbv)
					{
						case VirtualBuildValue.f_BuildCode:
							t.submittedBuildCode = _value;
							break;

						case VirtualBuildValue.a_Coordinates:
							t.submittedBuildBipolarCrd = new Vector2Int(int.Parse(_value), int.Parse(_value2));
							break;

						case VirtualBuildValue.e_TerritoireSeaLevel:
							// Sea level is stored as a non-positive depth. Input "5" gives -5, and
							// input "-5" gives 5, which the next check flips back to -5, so both
							// signs end at -5.
							t.submittedSeaLevel = int.Parse(_value)*-1;
							if (t.submittedSeaLevel > 0)
							{
								DebugLogList.LogVBuild("NEGATE SEA LEVEL VALUES");
								t.submittedSeaLevel *= -1;
							}
							break;

						case VirtualBuildValue.d_EnergyNeed:
							t.submittedEnergy = int.Parse(_value);
							break;

						case VirtualBuildValue.h_TerritoireRoadNumber:
							t.submittedWayTowerRoad = _value;
							break;

						case VirtualBuildValue.g_TerritoireAccesNumber:
							// Way tower access is stored lower-cased; DoBuildListHaveErrors
							// compares it case-insensitively, while the road number is compared
							// exactly as typed.
							t.submittedWayTowerAccess = _value.ToLower();
							break;
					}
				}

				ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.virtualBuilder_ParameterAdded);

				latestBuildModified = curre;

				UpdateResume();

				// Any accepted parameter change invalidates a passed simulation, so StartCompile
				// will ask for a new one.
				if (readyToCompile)
				{
					SetReadyToCompile(false);
				}
			}

			return true;
		}

		/// <summary>
		/// Queues a build after rejecting, in order: null, already queued or already waiting for
		/// confirmation, already compiled, and a full queue of five. The already-queued case still
		/// selects the build so the resume shows its parameters.
		/// </summary>
		void AddVirtualBuild(VirtualBuild _vb)
		{
			if (_vb == null)
			{
				DebugLogList.LogVBuild("vbuild issue: not found");
				PrintWord("unknownVirtualBuild", MSGcolor.Red);
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);
				return;
			}

			DebugLogList.LogVBuild("_vb: " + _vb.GetTranslatedName());
			if (VirtualBuild.buildsCalled.Contains(_vb) || _vb.GetStatus() == VirtualBuildStatus.a_waitForConfirm)
			{
				DebugLogList.LogVBuild("vbuild issue: alreadyAdded");
				PrintText(_vb.GetTranslatedName() + " " + MSG.GetWord("alreadyAdded"), MSGcolor.Red);
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);

				latestBuildModified = _vb;

				UpdateResume();

				return;
			}
			if (_vb.GetStatus() == VirtualBuildStatus.b_isDone)
			{
				DebugLogList.LogVBuild("vbuild issue: alreadyCompiled");
				PrintText(_vb.GetTranslatedName() + " " + MSG.GetWord("alreadyCompiled"), MSGcolor.Red);
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);
				return;
            }
			if (VirtualBuild.buildsCalled.Count == 5)
			{
				DebugLogList.LogVBuild("vbuild issue: cannotAddSteps");
				PrintSentence("cannotAddSteps", MSGcolor.Red);
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);
				return;
			}
			else //Test if all conditions pass to add a new VirtualBuild to the list
			{
				// The build's protocols decide whether its prerequisites are met; any non-empty
				// text returned is shown as the anomaly and the build is not queued.
				string text = _vb.buildProtocols.DoesPass();
				
				if (text != "")
				{
					CompAnomalyText(text);
					PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerOFF);
				}
				else
				{
					SetReadyToCompile(false);

					ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.virtualBuilder_BuildAdded);

					DebugLogList.LogVBuild("AddVirtualBuild " + _vb);
					ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerON);
					PrintText(_vb.GetTranslatedName() + " " + MSG.GetWord("confirm"), MSGcolor.Green);
					// After the build joins buildsCalled, the indicators and per-build bars are
					// refreshed to the new queue length.
					_vb.AddToBuildList();


					FillersUpdate();
					CountdownSetup();

					latestBuildModified = _vb;

					UpdateResume();
				}
			}
		}

		/// <summary>
		/// Starts the simulation scanner linked to this program. It does nothing if the scanner is
		/// already open, and it refuses an empty queue or a running or finished compile.
		/// </summary>
		public void SimulateValues()
		{
			if (PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).IsOpen(false))
			{
				return;
			}

			if (VirtualBuild.buildsCalled.Count == 0)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("missingBuildCodes"));
			}
			else if (isBuilding || waitForFinalConfirm)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("buildInProgress"));
			}
			else
			{
				graph.animator.Play("virtualBuilder_Sim");

				PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).graph.SetPrgLink(this, true);
				PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).Execution();
			}
		}

		/// <summary>
		/// Called when the linked simulation scanner completes. readyToCompile becomes true only if
		/// the queue validates, and each mismatch is printed as an anomaly.
		/// </summary>
		public override void OnCompleteScannerIndiv()
		{
			graph.animator.Play("virtualBuilder_Idle");
			SetReadyToCompile(!DoBuildListHaveErrors());
		}

		/// <summary>
		/// A clock time skip interrupts an open simulation. The queue is judged silently without
		/// anomalies and the scanner window is closed.
		/// </summary>
		public override void OnClockTimeSkip()
		{
			if (PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).IsOpen(false))
			{
				graph.animator.Play("virtualBuilder_Idle");
				SetReadyToCompile(!DoBuildListHaveErrors(false));
				PrgScannerIndiv.GetSpecific(ScannerIndivType.virtualBuildSim).CloseWin(true);
			}
		}

		/// <summary>
		/// Compares every submitted value of each queued build with its expected value and reports
		/// every mismatch, not only the first. withAnomalies false only suppresses the messages.
		/// Types are matched exactly, so builds of other types, such as the maze, add no errors.
		/// </summary>
		public bool DoBuildListHaveErrors(bool withAnomalies = true)
		{
			bool errors = false;

			foreach (VirtualBuild _vb in VirtualBuild.buildsCalled)
			{
				
				//**********************************************************************
				if (_vb.GetType() == typeof(Territoire) || _vb.GetType() == typeof(TerritoireReplika) || _vb.GetType() == typeof(TerritoireCarthage))
				{
					Territoire t = _vb.GetComponent<Territoire>();

					if (t.submittedBuildCode.ToLower() != t.buildCode.ToLower())
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("buildCode") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}

					// Range check is inclusive, with index 0 as the lower and 1 as the upper bound
					// of the digital sea surface.
					if (t.submittedSeaLevel < Territoire.surfaceDigitalSeaMinMax[0] || t.submittedSeaLevel > Territoire.surfaceDigitalSeaMinMax[1])
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetName("digitalSea") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("valuesError"));
						}
						errors = true;
					}

					if (t.tType != TerritoireType.Replika)
					{
						if (t.submittedWayTowerAccess.ToLower() != t.wayTowerAccess.ToLower())
						{
							if (withAnomalies)
							{
								CompAnomalyText(MSG.GetWord("wayTowerAccess") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
							}
							errors = true;
						}

						if (t.submittedWayTowerRoad != t.wayTowerRoad)
						{
							if (withAnomalies)
							{
								CompAnomalyText(MSG.GetWord("wayTowerRoad") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
							}
							errors = true;
						}
					}

					if (t.submittedBuildBipolarCrd != t.buildBipolarCrd)
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("bipolarCoordinates") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}

					if (t.submittedEnergy != t.energyAllocation)
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("energyAllocation") + " " + t.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}
				}
				//**********************************************************************
				if ((_vb.GetType() == typeof(Skid.Navskid) || _vb.GetType() == typeof(Skid.Skidbladnir)))
				{
					SeaVehicle sv;

					if (_vb.GetType() == typeof(Skid.Navskid))
					{
						sv = Skid.Navskid.GetNavskidByName(_vb.nom);
					}
					else
					{
						sv = VarG.skidbladnir;
					}

					DebugLogList.LogVBuild("seaVehicleName: " + sv.GetNom());
					DebugLogList.LogVBuild("bcName: " + _vb.GetNom());
					DebugLogList.LogVBuild("s.submittedBuildCod: " + sv.submittedBuildCode + " vs: " + sv.buildCode.ToLower());
					// Build codes are compared case-insensitively, so "AbC" matches "abc".
					if (sv.submittedBuildCode.ToLower() != sv.buildCode.ToLower())
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("buildCode") + " " + sv.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}

					if (sv == VarG.skidbladnir)
					{
                        if (VarG.skidbladnir.submittedBuildBipolarCrd != VarG.skidbladnir.buildBipolarCrd)
						{
							if (withAnomalies)
							{
								CompAnomalyText(MSG.GetWord("bipolarCoordinates") + " skidbladnir - " + MSG.GetWord("incorrectValue"));
							}
							errors = true;
						}
						if (VarG.skidbladnir.submittedEnergy != VarG.skidbladnir.energyAllocation)
						{
							if (withAnomalies)
							{
								CompAnomalyText(MSG.GetWord("energyAllocation") + " skidbladnir - " + MSG.GetWord("incorrectValue"));
							}
							errors = true;
						}

						// Skidbladnir needs all of its module commands ordered; the message shows
						// ordered versus total modules.
						if (!VarG.skidbladnir.AreAllCommandsReady())
						{
							if (withAnomalies)
							{
								CompAnomalyText("skidbladnir - " + MSG.GetSentence("missingBuildCommands") + " (" + VarG.skidbladnir.GetTotalCommandsOrdered() + "/" + Skid.Skidbladnir.instance.moduleManager.list.Length + ")");
							}
							errors = true;
						}

						// && binds tighter than ||, so each navskid is tested as a pair: missing
						// only when neither queued nor already materialized. Any one missing
						// navskid blocks Skidbladnir.
						if (!VirtualBuild.buildsCalled.Contains(VarG.navskidR) && !VarG.navskidR.IsMater() ||
							!VirtualBuild.buildsCalled.Contains(VarG.navskidP) && !VarG.navskidP.IsMater() ||
							!VirtualBuild.buildsCalled.Contains(VarG.navskidY) && !VarG.navskidY.IsMater() ||
							!VirtualBuild.buildsCalled.Contains(VarG.navskidS) && !VarG.navskidS.IsMater())
						{
							if (withAnomalies)
							{
								CompAnomalyText("skidbladnir - " + MSG.GetSentence("missingNavskids"));
							}
							errors = true;
						}
					}
				}
				//**********************************************************************
				if (_vb.GetType() == typeof(GarageSkidState))
				{
					if (VarG.garageSkid.submittedBuildCode.ToLower() != VarG.garageSkid.buildCode.ToLower())
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("buildCode") + " " + VarG.garageSkid.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}
					if (VarG.garageSkid.submittedBuildBipolarCrd != VarG.garageSkid.buildBipolarCrd)
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("bipolarCoordinates") + " " + VarG.garageSkid.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}
					if (VarG.garageSkid.submittedEnergy != VarG.garageSkid.energyAllocation)
					{
						if (withAnomalies)
						{
							CompAnomalyText(MSG.GetWord("energyAllocation") + " " + VarG.garageSkid.GetTranslatedName() + " - " + MSG.GetWord("incorrectValue"));
						}
						errors = true;
					}
				}
			}

			return errors;
		}

		/// <summary>
		/// Checks run in order: awaiting confirm, already building, empty queue, energy request,
		/// passed simulation. Only then does compiling start; parameters are saved first so
		/// RestoreBuildParameters can reapply them after an interruption.
		/// </summary>
		public void StartCompile()
		{
            if(waitForFinalConfirm)
            {
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("waitingForCompilationConfirm"));
            }
			else if (isBuilding)
			{
				CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("buildInProgress"));
			}
			else
			{
				if (VirtualBuild.buildsCalled.Count == 0)
				{
					CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("missingBuildCodes"));
				}
				else
				{
					if (AskForEnergy())
					{
						if (readyToCompile)
						{
							SaveBuildParameters();

							VirtualBuild.SetupReadyTimes();

							graph.infiniteWaitBar.StartTimerAnm();
							// Starts only the per-build bars that have a queued build; with three
							// builds, bars 0 to 2 run and the rest stay idle.
							for (int i = 0; i < graph.infiniteWaitBarSeparated.Length; i++)
							{
								if (i < VirtualBuild.buildsCalled.Count)
								{
									MonoBehaviour.print("infiniteWaitBarSeparated " + i);
									graph.infiniteWaitBarSeparated[i].StartTimerAnm();
								}
							}

							// The structure compiler opens independently of the vehicle compiler,
							// while the Skid and Navskid vehicle windows are mutually exclusive,
							// Skid taking precedence.
							if (VirtualBuild.NeedLyokoWindow())
							{
								ProgramsF.GetAByOS<PrgStructureCompiler>().Execution();
							}
							if (VirtualBuild.NeedSkidWindow())
							{
								ProgramsF.GetAByOS<PrgVehicleCompiler>().ExecuteForSkid();
							}
							else if (VirtualBuild.NeedNavskidWindow())
							{
								ProgramsF.GetAByOS<PrgVehicleCompiler>().ExecuteForNavskid();
							}

							isBuilding = true;
							graph.animator.Play("virtualBuilder_Started");
							DebugLogList.LogVBuild("VirtualBuild.buildsCalled TOTAL " + VirtualBuild.buildsCalled.Count);
							latestBuildModified = VirtualBuild.buildsCalled[0];

							PlayOneShot(Singleton<BanqueSonore>.Instance.data.buildStartCompiling);

							graph.AS_BuildingLoop.Play();

							UpdateResume();
						}
						else
						{
							CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("simNotPerformed"));
						}
					}
				}
			}
		}

		/// <summary>
		/// Dims the per-build bars beyond the queue length to alpha 0.2; bars in use are left as
		/// they are.
		/// </summary>
		public void CountdownSetup()
		{
			int i = 0;
			foreach (InfiniteWaitBar iwb in graph.infiniteWaitBarSeparated)
			{
				if (i >= VirtualBuild.buildsCalled.Count)
				{
					iwb.GetComponent<CanvasGroup>().alpha = 0.2f;
				}
				i++;
			}
		}

		public void CheckFromAgenda()
		{
			UpdateTimers();
		}

		/// <summary>
		/// Shows one indicator per queued build. A build whose end timer exists, is stopped and is
		/// over switches to the ready sprite; the sprite check makes the beep, bar end and redraw
		/// happen once per build, not on every poll. Any other queued build is reset to the added
		/// sprite.
		/// </summary>
		public void FillersUpdate()
		{
			int i = 0;
			foreach (Image im in graph.indicators)
			{
				im.enabled = (i < VirtualBuild.buildsCalled.Count);

				if (im.enabled)
				{
					if (VirtualBuild.buildsCalled[i].time_BuildEnds != null && !VirtualBuild.buildsCalled[i].time_BuildEnds.IsRUNNING() && VirtualBuild.buildsCalled[i].time_BuildEnds.IsOVER())
					{
						if(im.sprite != graph.indicatorReady)
						{
							ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);

							im.sprite = graph.indicatorReady;

							graph.infiniteWaitBarSeparated[i].EndAll();

							// While more builds follow in the queue, this entry becomes the
							// selected build; on the last entry only a log line is written.
							if (VirtualBuild.buildsCalled.Count > i + 1)
							{
								latestBuildModified = VirtualBuild.buildsCalled[i];
							}
							else
							{
								DebugLogList.LogVBuild(">>>>>>>>>> VIRTUAL builds finished");
							}

							UpdateResume();
						}
					}
					else
					{
						im.sprite = graph.indicatorAdded;
					}
				}

				i++;
			}
		}

		public override bool CanCloseOnFenleren()
		{
			return false;
		}

		public override void OnCmd_Exe()
		{
			Confirm();
		}

		/// <summary>
		/// Stopping has an effect only during compilation: the build is interrupted, then the panel
		/// is reset to idle.
		/// </summary>
		public override void OnCmd_Stop()
		{
			if (isBuilding)
			{
				CallError();
				InitMessages();
			}
		}

		/// <summary>
		/// Polled through CheckFromAgenda; does nothing while the window is closed. Error checks
		/// and the finish test run only while compiling and not yet awaiting confirmation, so a
		/// finished compile is no longer checked for hard errors here.
		/// </summary>
		public override void UpdateTimers()
		{
			if (!IsOpen())
			{
				return;
			}

			FillersUpdate();

			if (VirtualBuild.buildsCalled.Count > 0)
			{
				if (!waitForFinalConfirm)
				{
					if (isBuilding) //if file is in compilation mode
					{
						if (VirtualBuild.NeedLyokoWindow())
						{
							// Any territory in hard error aborts the whole compile, not only
							// queued ones.
							if (VarG.scLyoko.listeTerritoires.Any(t => t.GetStatus() == VirtualBuildStatus.c_hardError))
							{
								CallError();
								return;
							}
						}

						if (VirtualBuild.NeedSkidWindow())
						{
							if (VarG.garageSkid.GetStatus() == VirtualBuildStatus.d_deactivated || VarG.garageSkid.GetStatus() == VirtualBuildStatus.c_hardError ||
								VarG.carthage.GetStatus() == VirtualBuildStatus.d_deactivated || VarG.carthage.GetStatus() == VirtualBuildStatus.c_hardError)
							{
								CallError();
								return;
							}
						}
						else if (VirtualBuild.NeedNavskidWindow())
						{
							// Navskid compiling also needs Skidbladnir already compiled and docked
							// in the navskid zone; losing either during compilation aborts.
							if (VarG.garageSkid.GetStatus() == VirtualBuildStatus.d_deactivated || VarG.garageSkid.GetStatus() == VirtualBuildStatus.c_hardError ||
								VarG.carthage.GetStatus() == VirtualBuildStatus.d_deactivated || VarG.carthage.GetStatus() == VirtualBuildStatus.c_hardError ||
								VarG.skidbladnir.GetStatus() != VirtualBuildStatus.b_isDone || VarG.skidbladnir.dockedType != SeaVehicleDockType.f_navskidZone)
							{
								CallError();
								return;
							}
						}

						// Once every build has finished, state moves from building to waiting for
						// confirm, and the bars, loop sound and animation are closed out.
						if (VirtualBuild.AreAllBuildFinished())
						{
							waitForFinalConfirm = true;

							graph.AS_BuildingLoop.Stop();

							ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.buildWaitForConfirmFading);

							isBuilding = false;

							graph.infiniteWaitBar.EndAll();
							for (int i = 0; i < graph.infiniteWaitBarSeparated.Length; i++)
							{
								if (i < VirtualBuild.buildsCalled.Count)
								{
									graph.infiniteWaitBarSeparated[i].EndAll();
								}
							}

							UpdateResume();

							graph.animator.Play("virtualBuilder_Finished");
						}
					}
				}
			}
		}

		/// <summary>
		/// Acts only while waiting for confirmation. It re-validates with messages and aborts on
		/// errors, checks the Carthage preconditions, then materializes each build by its type and
		/// closes the window.
		/// </summary>
		public void Confirm()
		{
			if (waitForFinalConfirm)
			{
				if (DoBuildListHaveErrors())
				{
					CallError();
				}
				else
				{
					foreach (VirtualBuild _vb in VirtualBuild.buildsCalled)
					{
						// Applies to Skidbladnir, the garage and any territory other than
						// Carthage, but only when Carthage itself is not in this queue. Carthage
						// must then already be compiled, and its core must be free of monsters.
						if ((_vb == VarG.skidbladnir || _vb == VarG.garageSkid || _vb.GetComponent<Territoire>() != null && _vb != VarG.carthage) && !VirtualBuild.buildsCalled.Contains(VarG.carthage))
						{
							if (VarG.carthage.GetStatus() != VirtualBuildStatus.b_isDone)
							{
								CallError();
								return;
							}

							// Monsters in the core block confirmation without CallError, so the
							// state stays waiting for confirm and the player can confirm again
							// later.
							if (LyokoGuideUtilities.IsThereEnemies_InCarthagePos(CarthagePos.j_coreGossamer))
							{
								CompAnomalyText(MSG.GetWindowTitleName(ProgramConfigName.progConfig_VirtualBuilder) + VarG.twoPoints + MSG.GetSentence("coreContainsMonsters"));
								return;
							}
						}
					}

					// Becomes true when Carthage is among the created territories; it opens the
					// code generator for Carthage's supercalculator after all builds are applied.
					bool _ok = false;

					if (VirtualBuild.NeedLyokoWindow())
					{
						foreach (VirtualBuild _vb in VirtualBuild.buildsCalled)
						{
							if (_vb.GetType() == typeof(Territoire) || _vb.GetType() == typeof(TerritoireReplika) || _vb.GetType() == typeof(TerritoireCarthage))
							{
								Territoire t = _vb.GetComponent<Territoire>();

								// The sea level is applied before Creer so the territory is
								// created with the submitted depth.
								t.SetupSeaLevel(t.submittedSeaLevel);

								if (t == VarG.carthage)
								{
									_ok = true;
								}

								_vb.GetComponent<Territoire>().Creer();
							}
							else if (_vb == VarG.carthage.GetMaze())
							{
								DebugLogList.LogVBuild("EnableMaze");
								VarG.carthageParam.GetMaze().SetStatus(VirtualBuildStatus.a_waitForConfirm);
								VarG.carthageParam.EnableMaze();
							}
							else if (_vb.GetType() == typeof(GarageSkidState))
							{
								DebugLogList.LogVBuild("EnableGarageSkid");
								VarG.carthageParam.EnableGarageSkid();
							}
							else
							{
								// Queued builds other than territories, the maze and the garage
								// are marked compiled directly; this only happens when the Lyoko
								// window is needed.
								_vb.SetStatus(VirtualBuildStatus.b_isDone);
							}
						}

						ProgramsF.GetAByOS<PrgVirtualMap>().Execution(false);
					}

					if (VirtualBuild.NeedSkidWindow())
					{
						// Each queued Skidbladnir starts materializing and opens the docking field
						// window.
						foreach (VirtualBuild _vb in VirtualBuild.buildsCalled.Where(_vb => _vb.GetType() == typeof(Skid.Skidbladnir)))
						{
							VarG.skidbladnir.StartMaterialisation(false);

							ProgramsF.GetAByOS<PrgSkidDockingField>().Execution();
						}

						ProgramsF.GetAByOS<PrgVirtualMap>().Execution(false);
					}
					else if (VirtualBuild.NeedNavskidWindow())
					{
						foreach (VirtualBuild _vb in VirtualBuild.buildsCalled.Where(_vb => _vb.GetType() == typeof(Skid.Navskid)))
						{
							Skid.Navskid.CreateNavskid(_vb.nom);
						}

						ProgramsF.GetAByOS<PrgVirtualMap>().Execution(false);
					}

					if (_ok)
					{
						PrgVirtCodesGen.Instance.SetupMv(VarG.carthage.GetSuperc());
						PrgVirtCodesGen.Instance.Execution(true);
						PrgVirtCodesGen.Instance.PushFront();
					}


					CloseWin(false);
				}
			}
		}

		/// <summary>
		/// Closing always saves the queue (when not empty), returns the energy, closes both
		/// compiler windows and resets the builds, so a later RestoreBuildParameters can rebuild
		/// the queue.
		/// </summary>
		public override void OnCloseStarted(bool direct = false)
		{
			SaveBuildParameters();

			energyProfile.GiveBackEnergy(true, true);

			ProgramsF.GetAByOS<PrgStructureCompiler>().CloseWin(false);
			ProgramsF.GetAByOS<PrgVehicleCompiler>().CloseWin(false);

			VirtualBuild.RAZ_AllVb(false);

			waitForFinalConfirm = false;
			waitStoppedBeforeFinalConfirm_Once = false;
		}

		public override void OnCloseFinished()
		{
			graph.StopCR();

			isBuilding = false;

			foreach (Image i in graph.indicators)
			{
				i.sprite = graph.indicatorAdded;
				i.enabled = false;
			}
		}

		/// <summary>
		/// Aborts the compile: clears isBuilding, resets all builds, plays the error animation and
		/// reports the interruption.
		/// </summary>
		public void CallError()
		{
			DebugLogList.LogVBuild("CALL VIRTUAL BUILD ERROR");

			isBuilding = false;

			VirtualBuild.RAZ_AllVb(true);

			graph.animator.Play("virtualBuilder_Error");

			CompAnomalyText(MSG.GetWindowTitleName(ProgramConfigName.progConfig_VirtualBuilder) + VarG.twoPoints + MSG.GetWord("interrupted"));
		}

		/// <summary>
		/// Only clears readyToCompile, so StartCompile asks for a new simulation.
		/// </summary>
		public void SubmitValueTerritoireDbg(Territoire t)
		{
			SetReadyToCompile(false);
		}

		public void SubmitValueGarageSkidDbg()
		{
			SetReadyToCompile(false);
		}

		public void SubmitValueSkidbladnirDbg()
		{
			SetReadyToCompile(false);
		}

		public void SubmitValueNavskidDbg()
		{
			SetReadyToCompile(false);
		}
	}
}

/*
 * Controls the Replika factory map window and its 3D RTS camera. Static bridge delegates forward
 * outside events to the SC instance or its graph, such as morphs, docking changes, undocking,
 * detranslation, leader changes and display refreshes. Opening shows the 3D view and enables the
 * RTS camera. The earth map is set up only while the Skidbladnir is docked to a tower inside a
 * Replika, rechecked on open finish, morph and docking change. Door decryption runs through the
 * crypto hooks: CanReceiveCrypto gates the start, resolveInProgress marks a run, and completion
 * resolves the door and launches the sealed-doors countdown.
 */
using System;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using EvdevoTools;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
	public class PrgReplikaFactoryMap : ProgramsF<FReplikaFactoryMapPrefab>
	{
		/// <summary>
		/// Registered after assemblies load, before any scene. Each delegate resolves the SC
		/// instance only when it is invoked.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.replikaFactoryMapExecutionSC = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).Execution(false, false);
			};
			ProgramsBridge.replikaFactoryMapCallToActionOnDetranslation = delegate(CharacterBase _chara)
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.callToAction.OnDetranslation(_chara);
			};
			ProgramsBridge.replikaFactoryMapOnReplikaMorphSC = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).OnReplikaMorph();
			};
			ProgramsBridge.replikaFactoryMapOnDockingStatusChangeSC = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).OnDockingStatusChange();
			};
			ProgramsBridge.replikaFactoryMapOnSkidUndockSC = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).OnSkidUndock();
			};
			ProgramsBridge.replikaFactoryMapUpdateDangerContentIfOpen = delegate()
			{
				// The danger content is only refreshed while the map window is open.
				if (GetA_SC<PrgReplikaFactoryMap>(false).IsOpen(false))
				{
					GetA_SC<PrgReplikaFactoryMap>(false).graph.UpdateDangerContent();
				}
			};
			ProgramsBridge.replikaFactoryMapZoomIn = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.DoZoomIn();
			};
			ProgramsBridge.replikaFactoryMapContentIsOver = delegate()
			{
				return GetA_SC<PrgReplikaFactoryMap>(false).graph.GetContentOverCheck().isOver;
			};
			ProgramsBridge.replikaFactoryMapUpdateDestinationDisplay = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.destinationArray.UpdateDestinationDisplay();
			};
			ProgramsBridge.replikaFactoryMapIsUnlockingDoors = delegate()
			{
				return FReplikaFactoryMapPrefab.isUnlockingDoors;
			};
			ProgramsBridge.replikaFactoryMapOnLwExitProximityFromElement = delegate(MonoBehaviour _e)
			{
				// The bridge passes a MonoBehaviour, and the cast throws InvalidCastException if
				// it is not a ReplikaFactoryElement.
				GetA_SC<PrgReplikaFactoryMap>(false).graph.OnLwExitProximityFromElement((ReplikaFactoryElement)((object)_e));
			};
			ProgramsBridge.replikaFactoryMapUpdatePortraits = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.UpdatePortraits();
			};
			ProgramsBridge.replikaFactoryMapUpdatePortraitsPoints = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.UpdatePortraitsPoints();
			};
			ProgramsBridge.replikaFactoryMapUpdateLeaderOutline = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.UpdateLeaderOutline();
			};
			ProgramsBridge.replikaFactoryMapUpdateBattleButton = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.UpdateBattleButton();
			};
			ProgramsBridge.replikaFactoryMapUpdateArrayContent = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.destinationArray.UpdateArrayContent(-99);
			};
			ProgramsBridge.replikaFactoryMapOnTEPchanged = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.OnTEPchanged();
			};
			ProgramsBridge.replikaFactoryMapOnGroupLeaderLevelChanged = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.OnGroupLeaderLevelChanged();
			};
			ProgramsBridge.replikaFactoryMapCallToActionTryRecall = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.callToAction.TryRecall();
			};
			ProgramsBridge.replikaFactoryMapCallToActionOnLeaderStateChanged = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.callToAction.OnLeaderStateChanged();
			};
			ProgramsBridge.replikaFactoryMapCallToActionHide = delegate()
			{
				GetA_SC<PrgReplikaFactoryMap>(false).graph.callToAction.Hide();
			};
			ProgramsBridge.replikaFactoryMapFollowChara = delegate(CharacterBase _chara)
			{
				GetA_SC<PrgReplikaFactoryMap>(false).FollowChara(_chara);
			};
			ProgramsBridge.replikaFactoryMapOrPlanOpenSC = delegate()
			{
				// True when either the SC map window or the SC plan window is open.
				return GetA_SC<PrgReplikaFactoryMap>(false).IsOpen(false) || GetA_SC<PrgReplikaFactoryPlan>(false).IsOpen(false);
			};
			ProgramsBridge.replikaFactoryMapContentOverCheckView = delegate()
			{
				return GetA_SC<PrgReplikaFactoryMap>(false).graph.GetContentOverCheck();
			};
		}
		public override void OnGraphCreated()
		{
			// Keeps the scene's ReplikaFactoryMap3D singleton; the open, close, follow and camera
			// hooks all use it.
			this.cam3D = ReplikaFactoryMap3D.instance;
		}
		public override void Raz_FromRestart()
		{
			this.graph.RAZ_ByRestart();
		}
		public void OnSkidUndock()
		{
			this.CloseWin(false);
		}
		public void OnVirtualShellClosed(bool isReplika)
		{
			if (!this.IsOpen(false))
			{
				return;
			}
			// Only the closing of a Replika shell closes the map, and only while the map is open.
			if (isReplika)
			{
				this.CloseWin(false);
			}
		}
		public void FollowChara(CharacterBase _chara)
		{
			// With CharacterBase.none, following ends. With a character, the camera follows its
			// replikaGuide only if it is translated on the Replika; otherwise nothing changes.
			if (ReplikaFactoryMap3D.instance.rtsCam)
			{
				if (_chara != CharacterBase.none)
				{
					if (LyokoGuerrier.GetByCharacter(_chara).IsTranslatedOnReplika())
					{
						this.cam3D.rtsCam.Follow(LyokoGuerrier.GetByCharacter(_chara).replikaGuide.gameObject, true);
						return;
					}
				}
				else
				{
					this.cam3D.rtsCam.EndFollow(false);
				}
			}
		}
		public override string GetDynamicTitleName()
		{
			// In reduced size, or before the graph, scene init and program loading are all ready,
			// only the plain translated name is shown. Otherwise the current factory level is
			// appended, e.g. the name, twoPoints, then "3" for level 3.
			if (this.IsTailleReduite())
			{
				return base.GetFenetre_TranslatedName();
			}
			if (this.graph != null && GameScene.initEnd && ProgramsBridge.allPrgLoaded)
			{
				return base.GetFenetre_TranslatedName() + VarG.twoPoints + this.graph.currentFactoryLevel.ToString();
			}
			return base.GetFenetre_TranslatedName();
		}
		public void OnLevelChanged(int _level)
		{
			this.graph.destinationArray.UpdateArrayContent(_level);
		}
		public override Camera3D_Manager GetCam3D()
		{
			return this.cam3D;
		}
		public override void OnOpenStarted(bool direct)
		{
			// When Replika parameters are missing, a critical message is shown; the return is the
			// last statement, so the open goes on.
			ReplikaEarthMap.Instance.Show(false);
			this.cam3D.Show(false);
			this.cam3D.EnableRtsCamera(true);
			if (VarG.replikaParam == null || VarG.replikaParam.GetSuperc() == null)
			{
				MSG.AffCriticalInfo("replika not defined for replikaEarthMap", null, true);
				return;
			}
		}
		public void OnReplikaMorph()
		{
			// Clears the graph's loadedForLatestReplika flag before refreshing the earth map.
			this.graph.loadedForLatestReplika = false;
			this.UpdateEarthMap();
		}
		public void OnDockingStatusChange()
		{
			this.UpdateEarthMap();
		}
		public void UpdateEarthMap()
		{
			// Ignored while closed; OnOpenFinished calls this again once the window is open.
			if (!this.IsOpen(false))
			{
				return;
			}
			ReplikaEarthMap.Instance.Show(false);
			// The earth map is set up only when docked to a tower inside a Replika; in any other
			// case it is unset.
			if (VarG.skidbladnir.IsDockedToTower() && VarG.skidbladnir.IsInReplika())
			{
				this.graph.SetupEarthMap();
				return;
			}
			this.graph.UnsetupEarthMap();
		}
		public override void OnOpenFinished(bool direct)
		{
			this.UpdateEarthMap();
		}
		public override void OnCloseStarted(bool direct = false)
		{
			// The RTS camera is turned off as closing starts, so camera input stops during the
			// close. OnCloseFinished turns it off again and hides the views.
			this.cam3D.EnableRtsCamera(false);
		}
		public override void OnCloseFinished()
		{
			this.cam3D.EnableRtsCamera(false);
			ReplikaEarthMap.Instance.Hide();
			this.cam3D.Hide(false);
		}
		public override void Execution(bool _withErrorMessage = true, bool _direct = false)
		{
			// Opens only from Closed; any other state prints the already-opened message.
			if (this.etat == OpenCloseStatus.Closed)
			{
				this.OpenWin(_withErrorMessage, _direct);
				return;
			}
			this.PrintAlreadyOpened(MSGcolor.normal);
		}
		public override bool CanReceiveCrypto()
		{
			// The conditions are checked in order: a door card selected, the door locked,
			// Cryptosmasher not calculating, and no resolve in progress. Each failure returns
			// false. Example: an unlocked door gives "decryptDejaEffect".
			if (this.graph.popCardManager.current == null || this.graph.popCardManager.current.linkedElement == null || this.graph.popCardManager.current.linkedElement.elementType != ElementTypes.ReplikaFactoryDoor)
			{
				this.CompAnomalyWord("noDoorSelected", default(TimeSpan), ReadmeCat.unset);
				return false;
			}
			if (this.graph.popCardManager.current.linkedElement && !this.graph.popCardManager.current.linkedElement.GetComponent<ReplikaFactoryDoor>().locked)
			{
				this.CompAnomalyWord("decryptDejaEffect", default(TimeSpan), ReadmeCat.unset);
				return false;
			}
			// Refused with no message while Cryptosmasher is already calculating.
			if (ProgramsF.GetAByOS<PrgCryptosmasher>(this.osTarget, false).T_CryptoCalculating.IsRunning())
			{
				return false;
			}
			if (this.graph.popCardManager.resolveInProgress)
			{
				this.PrintWord("decryptDejaStart", MSGcolor.CRYPTO);
				return false;
			}
			return true;
		}
		public override void OnCryptoStart()
		{
			// Set when decryption starts and cleared on cancel; while it is set, CanReceiveCrypto
			// refuses a second run.
			this.graph.popCardManager.resolveInProgress = true;
		}
		public override void OnCryptoCancelled()
		{
			this.graph.popCardManager.resolveInProgress = false;
		}
		public override void OnCryptoCompleted()
		{
			// Resolves only if the current card is still a door. The resolve callback arms the
			// plan's countdown with 120 and then launches CU_DoorsSealed.
			if (this.graph.popCardManager.current != null && this.graph.popCardManager.current.pType == ElementTypes.ReplikaFactoryDoor)
			{
				this.graph.popCardManager.LaunchResolve(delegate
				{
					ProgramsF.GetA_SC<PrgReplikaFactoryPlan>(false).graph.SetCountdownReady(VarG.replikaParam.CU_DoorsSealed, 120f);
					VarG.replikaParam.CU_DoorsSealed.Launch();
				}, false, RkInteractionType.RefactorDoor);
			}
		}
		public override void LockCamControl(bool a)
		{
			// Locking turns off mouse control on the 3D map, and only when an RTS camera exists.
			if (ReplikaFactoryMap3D.instance.rtsCam)
			{
				ReplikaFactoryMap3D.instance.SetMouseEnable(!a);
			}
		}
		public ReplikaFactoryMap3D cam3D;
	}
}

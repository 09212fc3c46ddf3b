/*
 * Manages the virtual shell windows, each of which is bound to one supercomputer through
 * graph.linkedVirtualWorld and kept in the static instanceList. Other code reaches a shell by
 * supercomputer through the ProgramsBridge delegates; GetByMV either finds the bound shell or
 * rebinds the first closed one. An unconnected shell waits for a password: OnCallEnter either
 * confirms it or plays the error scroll, and the resize steps end in AfterWindows, which connects
 * the world's shell. The fastCO flag makes the next OnOpenStarted skip the password and connect at
 * once. Closing notifies the dependent programs and disconnects, and savegame loading binds the
 * core first and then reopens connected shells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using EvdevoTools;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class PrgVirtualShell : ProgramsF<FVirtualShellPrefab>
    {
        /// <summary>
        /// Registry of every shell window; a shell's position here becomes its graph.listID, which
        /// savegame entries use to match shells to worlds.
        /// </summary>
        public static List<PrgVirtualShell> instanceList=new List<PrgVirtualShell>();
        /// <summary>
        /// One-shot request for an instant connected opening; TryConnexion,
        /// OnCarthageCreationStarted and savegame loading set it, OnOpenStarted consumes it and
        /// OnCloseStarted clears it.
        /// </summary>
        public bool fastCO=false;
        /// <summary>
        /// Holds whether the shell was connected at the moment a reboot began closing it.
        /// </summary>
        public bool reopenAsConnectedAfterReboot = false;
        /// <summary>
        /// Set only on the fast-connect opening path and cleared again by OnOpenFinished once that
        /// opening completes.
        /// </summary>
        public bool forbidFocusOnNextOpenFinish = false;

        /// <summary>
        /// Runs before the first scene loads, so the bridge delegates exist before any scene object
        /// can call them. Any delegate that goes through GetByMV may rebind a closed shell as a
        /// side effect. The close and destruction delegates pass canBeNull false: an unmatched
        /// supercomputer logs an error, and the null check then skips the call.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.virtualShellClearLikeDomainReload = delegate { ClearLikeDomainReload(); };
            ProgramsBridge.virtualShellCloseWinByMv = delegate(Supercalculateur sc)
            {
                var p = GetByMV(sc, canBeNull: false);
                if (p != null) p.CloseWin(false);
            };
            ProgramsBridge.virtualShellStackDelayedCloseByMv = delegate(Supercalculateur sc, float delay)
            {
                var p = GetByMV(sc, canBeNull: false);
                if (p != null) p.StackDelayedCloseWin(delay);
            };
            ProgramsBridge.virtualShellExecutionMultiple = ExecutionMultiple;
            ProgramsBridge.virtualShellTryConnexionByMv = delegate(Supercalculateur sc)
            {
                GetByMV(sc, canBeNull: true).TryConnexion(forced: true);
            };
            ProgramsBridge.virtualShellTryConnexionByMv2 = delegate(Supercalculateur sc, bool forced, bool direct)
            {
                GetByMV(sc, canBeNull: true).TryConnexion(forced, direct);
            };
            ProgramsBridge.virtualShellOnCarthageCreationStarted = OnCarthageCreationStarted;
            ProgramsBridge.virtualShellSetFromMv = SetFromMV;
            // Even this existence test can bind a closed shell to sc, so it returns true whenever
            // any shell is closed.
            ProgramsBridge.virtualShellExistsForMv = delegate(Supercalculateur sc)
            {
                return GetByMV(sc, canBeNull: true) != null;
            };
            ProgramsBridge.virtualShellOnCoreSectorDestructionCompletedByMv = delegate(Supercalculateur sc)
            {
                var p = GetByMV(sc, canBeNull: false);
                if (p != null) p.OnCoreSectorDestructionCompleted();
            };
            ProgramsBridge.virtualShellExecutionByMv = delegate(Supercalculateur sc, bool withErrorMessage, bool direct)
            {
                GetByMV(sc, canBeNull: true).Execution(withErrorMessage, direct);
            };
            ProgramsBridge.scVirtualShellTryConnexion = delegate(bool direct)
            {
                // The null-conditional call means that, when every shell is open and none is bound
                // to the Lyoko supercomputer, nothing happens.
                var p = GetByMV(VarG.scLyoko, canBeNull: true);
                p?.TryConnexion(forced: false, direct: direct);
            };
        }
        public override void OnGraphCreated()
        {
            // The list count is read before adding, so it equals the index this shell takes; with
            // two shells already registered, the third gets listID 2.
            graph.listID = instanceList.Count;
            if (!instanceList.Contains(this))
                instanceList.Add(this);
        }

        public override void BeforeClosingOnReboot()
        {
            // Captured before the close runs, because OnCloseStarted and OnCloseFinished
            // disconnect the world's shell.
            reopenAsConnectedAfterReboot = IsConnected();
        }

        /// <summary>
        /// Two passes: the first returns an exact binding. The second claims the first shell that
        /// is not open and rebinds it to v through SetupCore, even if it was bound to another
        /// world. The result is null only when every shell is open and none is bound to v. An error
        /// is logged only when canBeNull is false and no restart is running.
        /// </summary>
        public static PrgVirtualShell GetByMV(Supercalculateur v, bool canBeNull = true)
        {
            foreach (var p in instanceList)
            {
                if (p.graph.linkedVirtualWorld == v)
                    return p;
            }

            foreach (var p in instanceList)
            {
                if (!p.IsOpen(false))
                {
                    p.SetupCore(v);
                    return p;
                }
            }

            if(!RAZ.isRestarting&&!canBeNull)
                Debug.LogError("VirtualWorld not found " + v);
            return null;
        }

        /// <summary>
        /// Ignored while closed or restarting. A connected shell plays the destroying animation
        /// instead of closing; an unconnected one closes right away with its normal close
        /// animation.
        /// </summary>
        public void OnCoreSectorDestructionCompleted()
        {
            if (!IsOpen(true))
                return;
            if (RAZ.isRestarting)
                return;
            if (IsConnected())
                graph.animator.Play("virtualShellDestroying");
            else
                CloseWin(animationBypass: false);
        }

        public void OnDestroyAnimEnded()
        {
            CloseWin(false);
        }

        /// <summary>
        /// Empties the static registry so shells left over from an earlier session are never
        /// matched by GetByMV or SetFromMV.
        /// </summary>
        public static void ClearLikeDomainReload()
        {
            instanceList.Clear();
        }

        /// <summary>
        /// Unlike GetByMV, this keeps an existing binding, else binds only a shell that has no
        /// world yet, whether it is open or not. When neither is found, nothing happens.
        /// </summary>
        public static void SetFromMV(Supercalculateur v)
        {
            foreach (var p in instanceList.Where(a => a.graph.linkedVirtualWorld == v))
            {
                p.SetupCore(v);
                return;
            }

            foreach (var p in instanceList.Where(b => b.graph.linkedVirtualWorld == null))
            {
                p.SetupCore(v);
                return;
            }
        }

        /// <summary>
        /// sc must not be null, since its name is read for the log before any tint is applied. The
        /// checks are independent and run in order, so a later match overrides an earlier one: a
        /// name containing both "ice" and "forest" ends with hue 263. A name matching none of them,
        /// on a supercomputer other than Lyoko's, keeps whatever tint the element already had.
        /// </summary>
        public void SetupCore(Supercalculateur sc)
        {
            graph.linkedVirtualWorld = sc;
            Debug.Log(GetFenetre_OriginalName() + " SETUP CORE " + sc.nom);
            foreach (var t in graph.elementToColor)
            {
                if (sc == VarG.scLyoko)
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 0;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 1;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1;
                }

                if (sc.nom.ToLower().Contains("ice"))
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 145;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 0.7f;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1f;
                }

                if (sc.nom.ToLower().Contains("mountain"))
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 50;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 0.7f;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1f;
                }

                if (sc.nom.ToLower().Contains("desert"))
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 330;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 0.7f;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1f;
                }

                if (sc.nom.ToLower().Contains("forest"))
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 263;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 0.7f;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1f;
                }

                if (sc.nom.ToLower().Contains("carthage"))
                {
                    t.GetComponent<_2dxFX_ColorChange>()._HueShift = 0;
                    t.GetComponent<_2dxFX_ColorChange>()._Saturation = 0f;
                    t.GetComponent<_2dxFX_ColorChange>()._ValueBrightness = 1.5f;
                }
            }
        }

        /// <summary>
        /// Every registered shell is reset first, whichever path is taken.
        /// </summary>
        public static void RazALL(bool fromFENLEREN)
        {
            
            foreach (var shell in instanceList)
            {
                shell.Raz_FromRestart();
            }

            // Only a non-FENLEREN reset empties the list; the FENLEREN path keeps the same shell objects
            // and just resets them.
            if (!fromFENLEREN)//on vide la liste de VShell
                instanceList.Clear();
        }

        /// <summary>
        /// DoConnectShell returns early while RAZ.isRestarting is set, so during a restart only the
        /// stored codes are actually cleared.
        /// </summary>
        public override void Raz_FromRestart()
        {
            DoConnectShell(false, false);
            graph.lastCodeSubmitted = "";
            graph.lastCodeSubmittedUpper = "";
        }
        /// <summary>
        /// Opens every shell bound to v, but only while the world is connected or virtualising;
        /// otherwise each bound shell prints the coreNotFound anomaly. An already open shell prints
        /// its "already opened" message.
        /// </summary>
        public static void ExecutionMultiple(Supercalculateur v)
        {
            foreach (var virtualShell in instanceList.Where(a => a.graph.linkedVirtualWorld == v))
            {
                if (v.GetStatus() == VirtualBuildStatus.connected || v.GetStatus() == VirtualBuildStatus.virtualisation)
                {
                    
                    Debug.Log("execution virtualShell");
                    virtualShell.Execution(true,false);
                }
                else
                    virtualShell.CompAnomalySentence("coreNotFound");
            }
        }

        /// <summary>
        /// A time skip that lands during sector destruction closes the shell without its animation,
        /// judging by the animationBypass argument used elsewhere.
        /// </summary>
        public override void OnClockTimeSkip()
        {
            if (graph.linkedVirtualWorld != null)
            {
                if (graph.linkedVirtualWorld.GetStatus() == VirtualBuildStatus.destroyingWorldSector)
                {
                    CloseWin(true);
                }
            }
        }
        
        /// <summary>
        /// Has an effect only while the window is open. It frees the keyboard, plays the big
        /// opening animation and sound, and starts the first resize step.
        /// </summary>
        public void EndConfirm()
        {
            if (IsOpen(false))
            {
                keyboardFocusType = KFocusType.free;
                graph.animator.Play("virtualShellBigOpening");
                PlayOneShot(BanqueSonore.Instance.data.sonOuvertureFenetre);
                ScaleUpWindow();
            }
        }

        /// <summary>
        /// Focus is refused while the window is closed and while the error scroll is running.
        /// </summary>
        public override void GiveKeyboardFocus()
        {
            if (!IsOpen(true))
                return;
            if (graph.isScrolling)
                return;
            base.GiveKeyboardFocus();
        }

        /// <summary>
        /// Selecting the shell's own object in the EventSystem routes keyboard input to it.
        /// </summary>
        public override void OnGiveKeyboardFocus()
        {
            //giving focus to vShell
            EventSystem.current.SetSelectedGameObject(graph.gameObject);
            base.OnGiveKeyboardFocus();
        }
        /// <summary>
        /// Re-selects the shell whenever another object has taken the EventSystem selection.
        /// </summary>
        public override void KeepKeyboardFocus()
        {
            if(EventSystem.current.currentSelectedGameObject!=graph.gameObject)
                OnGiveKeyboardFocus();
        }

        public override void PushFront(bool callFromWindow=false)
        {
            base.PushFront(false);
            if (IsConnected()) return;
            Debug.Log("PushFront");
        }

        /// <summary>
        /// Connected means bound to a world and that world reports its shell as connected.
        /// </summary>
        bool IsConnected()
        {
            return graph.linkedVirtualWorld!=null && graph.linkedVirtualWorld.IsShellConnected();
        }
        /// <summary>
        /// Both strings are lowercased, so "Scipio" typed against a stored "SCIPIO" confirms. Any
        /// mismatch plays the error scroll instead. A bound world is required here.
        /// </summary>
        public override void OnCallEnter()
        {
            if (graph.inputField_6.text.ToLower()==graph.linkedVirtualWorld.core.passwordLoaded.ToLower())
                CodeConfirmed();
            else
                CallScroll();
        }
        
        /// <summary>
        /// Records that the password has been found and connects immediately, logging an error if
        /// no world is bound.
        /// </summary>
        public void CodeConfirmed()
        {
            graph.linkedVirtualWorld.core.passwordFoundOnce = true;
            graph.isAnimatingSizes = true;
            graph.CenterText();
            graph.animator.Play("virtualShellConfirm");
            DoConnectShell(true, true);
            PlayOneShot(BanqueSonore.Instance.data.scipioConfirm);
        }
        /// <summary>
        /// Does nothing while the application is quitting or restarting. An unbound shell only
        /// logs, and only when errorLog is true.
        /// </summary>
        void DoConnectShell(bool onOff,bool errorLog)
        {
            if (VarG.isQuittingApplication || RAZ.isRestarting) return;
            if (graph.linkedVirtualWorld == null)
            {
                if(errorLog)
                    Debug.LogError("virtual world not set for virtual shell");
                return;
            }

            graph.linkedVirtualWorld.ConnectShell(onOff);
        }

        /// <summary>
        /// While isScrolling is set, GiveKeyboardFocus and OnKeyboardShortcuts do nothing.
        /// </summary>
        public void CallScroll()
        {
            graph.isScrolling = true;
            graph.animator.Play("virtualShellScroll");
            ASF_PlayOneShot(BanqueSonore.Instance.data.scipioError);
        }

        /// <summary>
        /// First resize step: hides the title over one second, resizes to 350x470 and starts the
        /// graph's WaitMore coroutine.
        /// </summary>
        public void ScaleUpWindow()
        {
            graph.upperTitle.transform.DOScaleY(0, 1);
            ChangerTailleOriginelle(350, 470, false);
            graph.StartCoroutine(graph.WaitMore());
        }

        public void ScaleUpWindow_CONTINUE()
        {
            graph.StopCoroutine(graph.WaitMore());
            // Second resize step: widens the window from 350 to 610 while keeping the 470 height.
            ChangerTailleOriginelle(610, 470, false);
        }
        /// <summary>
        /// Final resize to 350x200, which restores the title and completes the connection through
        /// AfterWindows.
        /// </summary>
        public void ScaleDownWindow()
        {
            ChangerTailleOriginelle(350, 200, false);
            graph.upperTitle.transform.DOScaleY(1, 0.5f);
            AfterWindows();
        }
        /// <summary>
        /// Shared end of every connecting path (ScaleDownWindow, the fastCO opening and savegame
        /// loading). It connects, ends the size animation, drops keyboard focus and tells every
        /// tower scan about the world's core sector.
        /// </summary>
        public void AfterWindows()
        {
            keyboardFocusType = KFocusType.free;
            Debug.Log("A");
            DoConnectShell(true, true);//becoming connected to the (Lyoko) global network
            Debug.Log("B");
            graph.isAnimatingSizes = false;
            OnKillKeyboardFocus(KillKeyboardFocusOrigin.basic);
            Generic_PrgTowerscan.OnVirtualShellConnect_ALL(graph.linkedVirtualWorld.GetCoreSector());
        }

        /// <summary>
        /// Shortcuts reach the password entry only when nothing is paused, the window is open, the
        /// shell is unconnected and no error scroll is running.
        /// </summary>
        public override void OnKeyboardShortcuts()
        {
            
            if(!VarG.modePauseRebootFENLEREN&&!VarG.modePause)
                if (IsOpen(false))
                    if (!IsConnected())
                        if (!graph.isScrolling)
                        {
                            graph.OnKeyboardShortcuts();
                        }
        }

        /// <summary>
        /// An unconnected shell captures the keyboard for password typing; a connected one leaves
        /// focus free.
        /// </summary>
        public override void OnOpenCall()
        {
            if (!IsConnected())
            {
                keyboardFocusType = KFocusType.virtualShell;
                graph.keyboardWindowInteract.Init();
            }
            else
                keyboardFocusType = KFocusType.free;
        }

        /// <summary>
        /// The fastCO path jumps the big opening animation to its end (normalized time 1) and
        /// connects at once. It clears the flag so the next opening falls back to the scroll-idle
        /// password screen.
        /// </summary>
        public override void OnOpenStarted(bool direct = false)
        {
            DebugLogList.LogWindows("Open virtualShell | listID= " + graph.listID);
            if (fastCO)
            {
                forbidFocusOnNextOpenFinish = true;
                fastCO = false;
                graph.animator.Play("virtualShellBigOpening",0,1);
                AfterWindows();
            }
            else
                graph.animator.Play("virtualShellScrollIdle");
        }

        /// <summary>
        /// The first GetByMV call may bind a closed shell to Lyoko; the second then finds that
        /// binding by exact match. The shell opens with fastCO and without an error message.
        /// </summary>
        public static void OnCarthageCreationStarted()
        {
            Debug.Log("OnCarthageCreationStarted");
            GetByMV(VarG.scLyoko, true).fastCO = true;
            GetByMV(VarG.scLyoko, true).Execution(false);
        }
        /// <summary>
        /// Proceeds only if the call is forced or the world allows auto-connect. The gate checks
        /// the Lyoko supercomputer's status, not that of the shell's own world. On success it opens
        /// with fastCO, showing an error message only for non-direct calls; on failure it only
        /// logs.
        /// </summary>
        public void TryConnexion(bool forced = false,bool direct=false)
        {
            if (forced || graph.linkedVirtualWorld.shellAutoConnect)
            {
                if (VarG.scLyoko.GetStatus() == VirtualBuildStatus.connected)
                {
                    fastCO = true;
                    Execution(!direct, direct);
                    Debug.Log("VirtualShell " + graph.linkedVirtualWorld.GetTranslatedName() +
                              " - TryFastConnexion SUCCEDED | direct = "+direct);
                    return;
                }
            }

            Debug.Log("VirtualShell " + graph.linkedVirtualWorld.GetTranslatedName() +
                      " - TryFastConnexion FAILED");
        }

        public override void OnOpenFinished(bool direct = false)
        {
            forbidFocusOnNextOpenFinish = false;
        }
        
        /// <summary>
        /// Opens only from the fully closed state; opening, open or closing shells just print the
        /// "already opened" message when asked to.
        /// </summary>
        public override void Execution(bool withErrorMessage = true,bool _direct=false)
        {
            if (etat == OpenCloseStatus.isClosed)
                base.Execution(withErrorMessage,_direct);
            else if (withErrorMessage)
                PrintAlreadyOpened();
        }

        /// <summary>
        /// The Lyoko shell can always be closed by hand. Closing is refused with a message only
        /// while the skidbladnir is in its IsMater state and its linked guide's supercomputer is
        /// this shell's world.
        /// </summary>
        public override void ManualCloseWinOnCondition()
        {
            if (graph.linkedVirtualWorld == VarG.scLyoko)
                base.ManualCloseWinOnCondition();
            else if (VarG.skidbladnir.IsMater()&&VarG.skidbladnir.linkedLGuide.GetSuperc()==graph.linkedVirtualWorld)
                PrintWord("fermetureIndispo",MSGcolor.bonus);
            else
                base.ManualCloseWinOnCondition();

        }

        /// <summary>
        /// Shows the losing-connection overlay for the delay; OnCloseStarted hides it again.
        /// </summary>
        public override void StackDelayedCloseWin(float delaySeconds)
        {
            graph.losingConnectionBloc.SetActive(true);
            base.StackDelayedCloseWin(delaySeconds);
        }

        /// <summary>
        /// Skipped entirely during a restart. Otherwise it notifies the dependent programs, using
        /// the core sector or the Replika flag, and then disconnects, clears fastCO and closes the
        /// Carthage windows.
        /// </summary>
        public override void OnCloseStarted(bool direct=false)
        {
            if (RAZ.isRestarting)
                return;
            graph.losingConnectionBloc.SetActive(false);
            
            if (graph.linkedVirtualWorld != null)
                DebugLogList.LogWindows("Close virtualShell | listID= " + graph.listID +" | world=(" + graph.linkedVirtualWorld.nom+")");
            else
                DebugLogList.LogWindows("Close virtualShell | listID= " + graph.listID);
            graph.upperTitle.transform.DOScaleY(0, 0.5f);
            if (graph.linkedVirtualWorld != null)
            {
                if (graph.linkedVirtualWorld == VarG.scLyoko)
                {
                    PrintWord("fermeAutoFconnexioncvLink");
                }


                PrgComCard.OnVirtualShellClosed(graph.linkedVirtualWorld.GetCoreSector());
                GetA_SC<PrgTowerDataInterface>().OnVirtualShellClosed(graph.linkedVirtualWorld.IsReplika());
                GetA_SC<PrgReplikaFactoryMap>().OnVirtualShellClosed(graph.linkedVirtualWorld.IsReplika());
                GetA_SC<PrgReplikaFactoryPlan>().OnVirtualShellClosed(graph.linkedVirtualWorld.IsReplika());
                GetA_SC<PrgVirtualMap>().OnVirtualShellClosed(graph.linkedVirtualWorld.GetCoreSector());
                Generic_PrgTowerscan.OnVirtualShellClosed_ALL(graph.linkedVirtualWorld.GetCoreSector());
                GetA_SC<PrgCarthageTransporter>().OnVirtualShellClosed(graph.linkedVirtualWorld == VarG.scLyoko);
            }

            DoConnectShell(false, false);
            fastCO = false;
            CloseLinkedWindows();
        }
        
        /// <summary>
        /// OnCloseStarted can return early during a restart, so the disconnect and the
        /// linked-window close run here as well. The scroll screen is also re-armed for the next
        /// opening.
        /// </summary>
        public override void OnCloseFinished()
        {
            graph.openScroll = true;
            DoConnectShell(false, false);
            graph.isAnimatingSizes = false;
            KillWindowTweenVirtualShell();
            CloseLinkedWindows();
        }

        /// <summary>
        /// Only the Lyoko shell owns linked windows: the five Carthage programs on the Lyoko
        /// Guardians OS, plus every open com card whose guide or vehicle is on Carthage.
        /// </summary>
        void CloseLinkedWindows()
        {
            if (graph.linkedVirtualWorld == VarG.scLyoko)
            {
                GetAByOS<PrgCarthageCoreStatus>(OSTarget.lyokoGuardians).CloseWin(false);
                GetAByOS<PrgCarthageCountdown>(OSTarget.lyokoGuardians).CloseWin(false);
                GetAByOS<PrgCarthageDataInterface>(OSTarget.lyokoGuardians).CloseWin(false);
                GetAByOS<PrgCarthageSensors>(OSTarget.lyokoGuardians).CloseWin(false);
                GetAByOS<PrgCarthageTunnel>(OSTarget.lyokoGuardians).CloseWin(false);
                
                foreach (var ccard in PrgComCard.liste)
                {
                    if(ccard.IsOpen(false)&&ccard.guideOrV!=null&&ccard.guideOrV.GetTerritoire()==VarG.carthage)
                        ccard.CloseWin(false);
                }
            }
        }
        
        /// <summary>
        /// First load pass, run before opening: it binds the core named by the save entry for this
        /// listID, skipping entries with world id -1. A missing supercomputer is reported and the
        /// scan continues; the first successful bind ends the scan.
        /// </summary>
        public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
        {
            if (data == null) return;
            foreach (var vSubData in data.vshells)
            {
                if (vSubData.shellWindow_listID == graph.listID && vSubData.virtualWorld_listID != -1)
                {
                    if (Supercalculateur.GetSC_ByListId(vSubData.virtualWorld_listID)==null)
                        MSG.AffCriticalInfo("couldn't find supercomputer "+vSubData.virtualWorld_listID+" for corresponding virtualShell "+vSubData.shellWindow_listID);
                    else
                    {
                        SetupCore(Supercalculateur.GetSC_ByListId(vSubData.virtualWorld_listID));
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Second load pass: it relies on the first pass having bound a world, since that world's
        /// listID is read. For a connected entry that matches this world, it opens with fastCO,
        /// forces the opening animation to its end and connects.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) return;
            foreach (var vSubData in data.vshells)
            {
                if (vSubData.shellWindow_listID == graph.listID && vSubData.shellConnected)
                {
                    if (vSubData.virtualWorld_listID == graph.linkedVirtualWorld.listID)
                    {
                        fastCO = true;
                        OpenWin(false, true);
                        graph.animator.Play("virtualShellBigOpening",0,1);
                        AfterWindows();
                        return;
                    }
                }
            }
        }
        
    }
}

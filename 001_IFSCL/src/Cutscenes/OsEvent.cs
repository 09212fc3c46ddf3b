/*
 * Routes scripted OS events to scanners, consoles (Pupitre), program windows, locations and other
 * scene objects. A hook that runs before the first scene loads stores Call in
 * ProgramsBridge.osEventCall, so code that only sees the bridge can raise these events. Call
 * switches on the event type and often checks Application.isPlaying. In play mode it goes through
 * the live program and location lookups. Outside play mode it finds scene objects by name and uses
 * the NonRuntimeTemp helpers, which work on the children of a Pupitre's fenetresTests transform.
 * Many branches catch lookup failures and report them through MSG.AffCriticalInfo instead of
 * letting them propagate.
 */
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Database;
using System.Linq;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace IFSCL.Cutscenes
{
    public static class OsEvent
    {
        /// <summary>
        /// Holds the handle of the latest addressable prefab load started by
        /// InstantiateNonRuntimeTemp. It is released only when the next load replaces it, so the
        /// last loaded prefab stays loaded between calls.
        /// </summary>
        static UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<GameObject> handleX;

        #region CallBridge
        /// <summary>
        /// BeforeSceneLoad sets the bridge delegate before any scene object can raise an event
        /// through it.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.osEventCall = Call;
        }
        #endregion

        /// <summary>
        /// _boolValueOrDirect changes meaning per event: a direct flag, open versus close, pause
        /// versus unpause, or the value of a constant. _valueInt is likewise a scanner index, a
        /// character, an elevator stop or a number of seconds. Arguments that an event does not
        /// read are ignored.
        /// </summary>
        public static void Call(OsEventType _eventType, OSTarget _osTarget, bool _boolValueOrDirect,
            ProgramConfigName _program, Vector2 _anchorPos, int _valueInt , LocationProperty _location, Programs.CallType callType)
        {
            if (Application.isEditor) Debug.Log("OS Event called, " + _eventType.ToString() + " | direct = " + _boolValueOrDirect.ToString());

            switch (_eventType)
            {
                case OsEventType.OpenScanogram:
                    // A missing scanner or scanographe at this index only produces a critical info
                    // message, and the event is skipped.
                    try
                    {
                        Scanner.GetScanner(_valueInt).scanographe.Open(_boolValueOrDirect);
                    }
                    catch { MSG.AffCriticalInfo("couldn't find scanographe " + _valueInt.ToString()); }
                    break;
                case OsEventType.BrancherAllScanners:
                    try
                    {
                        // Null entries in Scanner.liste are filtered out. Because the try wraps
                        // the whole loop, one failing scanner stops the ones after it.
                        foreach (Scanner item in Scanner.liste.Where(sc => sc != null))
                        {
                            item.Brancher(false, true, _boolValueOrDirect);
                        }
                    }
                    catch { MSG.AffCriticalInfo("couldn't find scanographe " + _valueInt.ToString()); }
                    break;
                case OsEventType.VirtualPacker_CompleteExtraction:
                    // This branch has no try, so a failed lookup throws back to the caller of
                    // Call.
                    ProgramsF.GetA_SC<PrgVirtualPacker>().graph.extractor.CompleteExtraction();
                    break;
                case OsEventType.CloseScanogram:
                    try
                    {
                        Scanner.GetScanner(_valueInt).scanographe.Close(_boolValueOrDirect);
                    }
                    catch { MSG.AffCriticalInfo("couldn't find scanographe " + _valueInt.ToString()); }
                    break;
                case OsEventType.CloseAllScanners:
                    try
                    {
                        foreach (Scanner item in Scanner.liste.Where(sc => sc != null))
                        {
                            item.scanographe.Close(_boolValueOrDirect);
                        }
                    }
                    catch { MSG.AffCriticalInfo("couldn't find scanographe"); }
                    break;
                case OsEventType.SetLoginOn:
                    // The integer is cast straight to CharacterBase without any range check.
                    Pupitre.GetByOS(_osTarget).SetLogin((CharacterBase)_valueInt);
                    break;
                case OsEventType.Shutdown:
                    Pupitre.GetByOS(_osTarget).Shutdown(_boolValueOrDirect);
                    break;
                case OsEventType.CompleteAllInstalls:
                    ProgramsF.CompleteAllInstalls();
                    break;
                case OsEventType.VirtualCom_LyokoConnect:
                    // The Lyoko connection is made before the VirtualCom call on the same OS is
                    // executed with callType.
                    ProgramsF.GetAByOS<PrgLyokoConnect>(_osTarget).DoConnexion(true);
                    ProgramsF.GetAByOS<PrgVirtualCom>(_osTarget).ExecuteCall_Indiv(callType);
                    break;
                case OsEventType.LocManager_PlayerEnter:
                    // In edit mode the location is found by name: the enum value's name with the
                    // prefix "LOC_" in front.
                    if (Application.isPlaying) LocManager.GetInLoadedList(_location).OnPlayerEnter();
                    else GameObject.Find("LOC_" + _location.ToString()).GetComponent<LocManager>().OnPlayerEnter();
                    break;
                case OsEventType.LocManager_PlayerExit:
                    if (Application.isPlaying) LocManager.GetInLoadedList(_location).OnPlayerExit();
                    else GameObject.Find("LOC_" + _location.ToString()).GetComponent<LocManager>().OnPlayerExit();
                    break;
                case OsEventType.Elevator3D_SetDirectAt:
                    // Outside play mode the static instance may not be set, so it is fetched from
                    // the scene object "elevator3D_int" before use.
                    if (!Application.isPlaying) Elevator3D.instance = GameObject.Find("elevator3D_int").GetComponent<Elevator3D>();
                    Elevator3D.instance.SetDirectAt(_valueInt);
                    break;
                case OsEventType.Terminal_CheckSendMode:
                    // If the first boot screen is not shown, Enter is sent to the terminal only
                    // when the console is logged in; if it is shown, the login is checked on it
                    // instead. A hidden boot screen together with a logged-out console does
                    // nothing.
                    if (!Pupitre.GetByOS(_osTarget).firstBootScreen.isActiveAndEnabled)
                    {
                        if (Pupitre.GetByOS(_osTarget).GetStatus() == BootStatus.LoggedIn) ProgramsF.GetAByOS<PrgTerminal>(_osTarget).CallEnter();
                    }
                    else Pupitre.GetByOS(_osTarget).firstBootScreen.CheckLogin(true);
                    break;
                case OsEventType.FENLEREN_GlitchFenlerenScreen:
                    // The Fenleren events act only in play mode and do nothing in the editor.
                    if (Application.isPlaying) PrgFenleren.DoGlitchFenlerenScreen();
                    break;
                case OsEventType.FENLEREN_GlitchYear:
                    if (Application.isPlaying) ProgramsF.GetA_SC<PrgFenleren>().GlitchYear();
                    break;
                case OsEventType.FENLEREN_PauseTimer:
                    if (Application.isPlaying) ProgramsF.GetA_SC<PrgFenleren>().T_Fenleren.Pause();
                    break;
                case OsEventType.FENLEREN_UnpauseTimer:
                    if (Application.isPlaying)
                    {
                        // The seconds are written before unpausing, so the timer resumes from the
                        // given value.
                        ProgramsF.GetA_SC<PrgFenleren>().graph.secondes = _valueInt;
                        ProgramsF.GetA_SC<PrgFenleren>().T_Fenleren.UnPause();
                    }
                    break;
                case OsEventType.FENLEREN_ResolveYear:
                    if (Application.isPlaying) ProgramsF.GetA_SC<PrgFenleren>().ResolveYear();
                    break;
                case OsEventType.CDPlayer_OnClick:
                    Pupitre.GetByOS(_osTarget).cdPlayer.interactiveElement.OnClick();
                    break;
                case OsEventType.OpenClose_and_ResetItem_CDPlayer:
                    // The CD player is opened first and its item is then cleared to null.
                    Pupitre.GetByOS(_osTarget).cdPlayer.CallOpen(true);
                    Pupitre.GetByOS(_osTarget).cdPlayer.SetItem(null,true,false,false);
                    break;
                case OsEventType.CallVirtualForm:
                    // true pauses DiffVirtManager.CU_Base and false unpauses it, both through its
                    // "ButStillRunning" variants.
                    if (_boolValueOrDirect) DiffVirtManager.CU_Base.PauseButStillRunning();
                    else DiffVirtManager.CU_Base.UnPauseButStillRunning();
                    break;
                // Both variants share one branch and do nothing in edit mode or when the program
                // is Null. For example, true sends program_open to that OS's program and false
                // sends program_close.
                case OsEventType.OpenCloseProgram_RuntimeOnly:
                case OsEventType.OpenCloseProgramDiff_RuntimeOnly:
                    if (_program != ProgramConfigName.Null && Application.isPlaying)
                    {
                        try
                        {
                            ProgramsF.GetAByOS(_osTarget, _program).Do_OsEvent(_boolValueOrDirect ? OsEventType.program_open : OsEventType.program_close, false);
                        }
                        catch { MSG.AffCriticalInfo("couldn't open-close window of program " + _program.ToString()); }
                    }
                    break;
                // In edit mode a preview window is placed with InstantiateNonRuntimeTemp. Its Task
                // is not awaited, so Call returns before a prefab load finishes.
                case OsEventType.OpenCloseProgramDiff:
                case OsEventType.OpenCloseProgram:
                    if (_program != ProgramConfigName.Null)
                    {
                        if (Application.isPlaying)
                        {
                            try
                            {
                                ProgramsF.GetAByOS(_osTarget, _program).Do_OsEvent(_boolValueOrDirect ? OsEventType.program_open : OsEventType.program_close, false);
                            }
                            catch { MSG.AffCriticalInfo("couldn't open-close window of program " + _program.ToString()); }
                        }
                        else
                        {
                            InstantiateNonRuntimeTemp(_osTarget, _program, _anchorPos);
                        }
                    }
                    break;
                // The same sentence is executed three times in a row.
                case OsEventType.Normal_FREE_Debug_DualTest:
                    PrgAnomaly.ExecuteSentence("unknownIdentifier", false, _osTarget, ReadmeCat.Anomaly);
                    PrgAnomaly.ExecuteSentence("unknownIdentifier", false, _osTarget, ReadmeCat.Anomaly);
                    PrgAnomaly.ExecuteSentence("unknownIdentifier", false, _osTarget, ReadmeCat.Anomaly);
                    break;
                case OsEventType.PushFrontProgram:
                    if (_program != ProgramConfigName.Null)
                    {
                        if (Application.isPlaying)
                        {
                            try
                            {
                                // In edit mode PushFrontNonRuntimeTemp is used instead, and it
                                // only works on windows that already exist.
                                ProgramsF.GetAByOS(_osTarget, _program).PushFront();
                            }
                            catch { MSG.AffCriticalInfo("couldn't PushFront window of program " + _program.ToString()); }
                        }
                        else
                        {
                            PushFrontNonRuntimeTemp(_osTarget, _program);
                        }
                    }
                    break;
                case OsEventType.MoveWindowProgram:
                    if (_program != ProgramConfigName.Null)
                    {
                        if (Application.isPlaying)
                        {
                            try
                            {
                                // At runtime the window's RectTransform is moved directly to
                                // _anchorPos.
                                ProgramsF.GetAByOS(_osTarget, _program).fGameObject.GetComponent<RectTransform>().anchoredPosition = _anchorPos;
                            }
                            catch { MSG.AffCriticalInfo("couldn't moveWindow of program " + _program.ToString() + " OS = " + _osTarget.ToString()); }

                        }
                        else
                        {
                            MoveNonRuntimeTemp(_osTarget, _program, _anchorPos);
                        }
                    }
                    break;
                case OsEventType.SetConstant:
                    // Only the Unlocked_Hotline constant is set, using _boolValueOrDirect; the
                    // other arguments are ignored.
                    StoryConstantREF.GetByEnum(StoryConstantType.Unlocked_Hotline).Set(false, _boolValueOrDirect);
                    break;

                case OsEventType.UninstallProgram:
                    // Uninstalling happens only in play mode; in edit mode this event does
                    // nothing.
                    if (Application.isPlaying)
                    {
                        try
                        {
                            ProgramsF.GetAByOS(_osTarget, _program).Uninstall(_boolValueOrDirect);
                        }
                        catch { MSG.AffCriticalInfo("couldn't uninstall program " + _program.ToString() + " OS = " + _osTarget.ToString()); }

                    }

                    break;
                case OsEventType.BootSystem:
                    Pupitre.GetByOS(_osTarget).Boot(_boolValueOrDirect);
                    break;
                case OsEventType.LogOut:
                    Pupitre.GetByOS(_osTarget).LogOut();
                    break;
                case OsEventType.TerminalClearAllHistory:
                    ProgramsF.GetAByOS<PrgTerminal>(_osTarget).graph.ClearAllHistory();
                    break;
                case OsEventType.LightsOnSuper:
                    // Fade_Lights gets 1 and the bool flag.
                    SupercalculateurLocManager.instance.Fade_Lights(1, _boolValueOrDirect);
                    break;
            }
        }

        /// <summary>
        /// Places an edit-mode preview of a program window. If a child of fenetresTests already
        /// matches the name, it is only moved. Otherwise the prefab at FContentPrefab/ plus nm plus
        /// ".prefab" is loaded, instantiated under fenetresTests and moved to xY.
        /// </summary>
        public static async System.Threading.Tasks.Task InstantiateNonRuntimeTemp(OSTarget _osTarget, ProgramConfigName prgConfigName , Vector2 xY)
        {
            string nm = prgConfigName.ToString().UppercaseFirst();
            var psc = GameObject.Find("Pupitre" + _osTarget.ToString()).GetComponent<Pupitre>();

            // Matching is by substring, and the first child whose name contains nm is used. A
            // window whose name contains another program's name can therefore be matched instead.
            foreach (Transform childProgram in psc.fenetresTests.transform)
            {
                if (childProgram.name.Contains(nm))
                {
                    childProgram.GetComponent<RectTransform>().anchoredPosition = xY;
                    return;
                }
            }
            try
            {
                
                // The earlier handle is released before it is overwritten; once replaced, that
                // load could no longer be released.
                if (handleX.IsValid())
                {
                    Addressables.Release(handleX);
                }

                handleX = Addressables.LoadAssetAsync<GameObject>("Assets/AddressableAssets/FContentPrefab/" + nm + ".prefab");
          
                // The load is polled about every millisecond until it completes, instead of
                // awaiting the handle.
                while (!handleX.IsDone)
                {
                    await System.Threading.Tasks.Task.Delay(1);
                }

                GameObject.Instantiate(handleX.Result, psc.fenetresTests.transform).GetComponent<RectTransform>().anchoredPosition = xY;
                
            }
            catch
            {
                // A failure in loading or instantiating is logged as a warning and is not
                // rethrown.
                Debug.LogWarning("couldn't spawn FContentPrefab/F" + nm + "Prefab");
            }

        }
        /// <summary>
        /// Brings an existing edit-mode window to the front. SetAsLastSibling makes it the last
        /// child, so it is drawn above its siblings. Nothing happens if no child matches.
        /// </summary>
        public static void PushFrontNonRuntimeTemp(OSTarget _osTarget, ProgramConfigName prgConfigName)
        {
            var nm = prgConfigName.ToString().UppercaseFirst();
            var psc = GameObject.Find("Pupitre" + _osTarget.ToString()).GetComponent<Pupitre>();
            foreach (Transform childProgram in psc.fenetresTests.transform){if (childProgram.name.Contains(nm)){childProgram.SetAsLastSibling(); return;}}
        }
        /// <summary>
        /// Uses the same name lookup as InstantiateNonRuntimeTemp, but never spawns a window when
        /// none matches.
        /// </summary>
        public static void MoveNonRuntimeTemp(OSTarget _osTarget, ProgramConfigName prgConfigName , Vector2 _anchorPos)
        {
            var nm = prgConfigName.ToString().UppercaseFirst();
            var psc = GameObject.Find("Pupitre" + _osTarget.ToString()).GetComponent<Pupitre>();
            foreach (Transform childProgram in psc.fenetresTests.transform)
            {
                if (childProgram.name.Contains(nm))
                {
                    childProgram.GetComponent<RectTransform>().anchoredPosition = _anchorPos;
                    return;
                }
            }
        }
    }


}

/*
 * Diary-writing window. A static initializer puts lambdas on ProgramsBridge so other code can
 * reach the writer for a given OS target, and two static events carry the "open save window" and
 * "save complete" signals to subscribers. Most instance work is passed to the graph, and the
 * toolbar diary hint is kept in step with whether a diary is waiting to be written. Closing is
 * refused while the small save window is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using TMPro;
using IFSCL;
using IFSCL.Database;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using static IFSCL.MSG;

namespace IFSCL.Programs
{
    public class PrgDiaryTextWriter : ProgramsF<FDiaryTextWriterPrefab>
    {
        //De la source unique : les programs :D
        #region Bridge
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.diaryWriterOnWritingComplete = (OSTarget _os) => GetAByOS<PrgDiaryTextWriter>(_os).OnDiaryWritingComplete();

            ProgramsBridge.diaryWriterSetNewTextToWrite = (OSTarget _os, TextDiaryFile _file) =>
            GetAByOS<PrgDiaryTextWriter>(_os).SetNewTextToWrite(_file);

            ProgramsBridge.diaryWriterOpenSaveWindowSubscribe = (System.Action _h) =>
            {
                // Removing before adding means subscribing the same Action twice still leaves one
                // handler; wrappers built from the same Action compare equal, so the removal
                // matches.
                OpenSaveWindowDelegate -= new OnOpeningSaveWindowDelegate(_h);
                OpenSaveWindowDelegate += new OnOpeningSaveWindowDelegate(_h);
            };
            ProgramsBridge.diaryWriterOpenSaveWindowUnsubscribe = (System.Action _h) =>
            {
                OpenSaveWindowDelegate -= new OnOpeningSaveWindowDelegate(_h);
            };

            ProgramsBridge.diaryWriterSaveCompleteSubscribe = (System.Action _h) =>
            {
                SaveCompleteDelegate -= new OnSaveCompleteDelegate(_h);
                SaveCompleteDelegate += new OnSaveCompleteDelegate(_h);
            };
            ProgramsBridge.diaryWriterSaveCompleteUnsubscribe = (System.Action _h) =>
            {
                SaveCompleteDelegate -= new OnSaveCompleteDelegate(_h);
            };

            ProgramsBridge.diaryWriterOnDiaryExitEndIfOpen = (OSTarget _os) =>
            {
                // The exit callback is forwarded only when that OS's writer window is open.
                if (GetAByOS<PrgDiaryTextWriter>(_os).IsOpen(true))
                {
                    Debug.Log("BEFORE OnDiaryExitEnd");
                    GetAByOS<PrgDiaryTextWriter>(_os).OnDiaryExitEnd();
                    Debug.Log("AFTER OnDiaryExitEnd");
                }
            };
        }
        #endregion
        //Ouverture
        //Fermeture
        public override void OnGraphCreated()
        {
            // The events are static and outlive any one graph, so creating the graph drops every
            // earlier subscriber, including those added through the bridge.
            OpenSaveWindowDelegate = null;
            SaveCompleteDelegate = null;
        }

        public override void ManualCloseWinOnCondition()
        {
            // Closing is refused while the small save window is active, and an error word is
            // printed instead.
            if (this.graph.miniWindowSave.gameObject.activeSelf == true)
            {
                PrintWord("fermetureIndispo", MSGcolor.Error);
                return;
            }
            else
            {
                base.ManualCloseWinOnCondition();
            }
        }

        public override void Raz_FromRestart() => graph.RazFromRestart();

        public override void OnCloseStarted(bool direct = false)
        { 
            graph.HideDateInput();
        }

        public override void OnCloseFinished()
        {
            graph.HideDateInput(true);
        }

        public override void OnOpenCall()
        {
            graph.HideDateInput(true);
        }

        public override void OnOpenStarted(bool direct)
        {
            ((Pupitre)PupitrePc_Generic.instancePC_J).toolbar.SetupHintToUseDiary(false);
        }

        //API
        #region API
        public bool HasDiaryInProgress()
        {
            // A diary is in progress exactly when the graph holds a file to write.
            return graph.diaryToWrite != null;
        }

        public void FlashbackRemoveTempWrite()
        {
            // Passing null clears the pending text and, through SetNewTextToWrite, also turns the
            // toolbar hint off.
            SetNewTextToWrite(null);
        }

        public void SetNewTextToWrite(TextDiaryFile _textDiaryFile)
        {
            graph.SetNewTextToWrite(_textDiaryFile);

            //have to force update the diary hint
            ((Pupitre)PupitrePc_Generic.instancePC_J).toolbar.SetupHintToUseDiary(_textDiaryFile != null);
        }

        #endregion
        //Events
        #region Events

        public override void OnKeyboardShortcuts()
        {
            // Shortcuts reach the graph only while the window is open.
            if (IsOpen(true))
                graph.OnKeyboardShortcuts();
        }

        public override void OnGiveKeyboardFocus()
        {
            graph.OnGiveKeyboardFocus();
            base.OnGiveKeyboardFocus();
        }

        public override void OnKillKeyboardFocus(KillKeyboardFocusOrigin origin)
        {
            graph.OnKillKeyboardFocus();
            base.OnKillKeyboardFocus(origin);
        }

        public void OnDiaryWritingComplete()
        {
            graph.FillDay();
        }

        public void OnDiaryExitEnd()
        {
            graph.OnDiaryExitEnd();
        }

        #region EXTENSION
        public delegate void OnOpeningSaveWindowDelegate();
        public static event OnOpeningSaveWindowDelegate OpenSaveWindowDelegate;
        //Appelé depuis le bouton "Enregistrer" de la window save
        public static void OnOpenSaveWindow()
        {
            // Invoking an event with no subscribers throws, hence the null check; the method is
            // static so the save button can call it without an instance.
            if (OpenSaveWindowDelegate == null) { Debug.Log("OnOpenSaveWindowDelegate has NO DELEGATE"); }
            else
            {
                Debug.Log("OnOpenSaveWindowDelegate has DELEGATE");
                OpenSaveWindowDelegate();
            }
        }
        public delegate void OnSaveCompleteDelegate();
        public static event OnSaveCompleteDelegate SaveCompleteDelegate;
        //Appelé juste après avoir sauvegarder (à 100% du %)
        public static void OnSaveComplete()
        {
            // Same null guard as OnOpenSaveWindow, for the signal sent once the save reaches 100%.
            if (SaveCompleteDelegate == null) { Debug.Log("SaveCompleteDelegate has NO DELEGATE"); }
            else
            {
                Debug.Log("SaveCompleteDelegate has DELEGATE");
                SaveCompleteDelegate();
            }
        }
        #endregion

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // With no saved data nothing is restored, not even the hint flag.
            if (data == null) return;

            switch(osTarget)
            {
                case OSTarget.PC2:
                    if (data.diaryToWriteLP != "")
                        graph.SetNewTextToWrite(TextDiaryFile.GetFileByUUID(data.diaryToWriteLP));
                break;
                case OSTarget.PC3:
                    if (data.diaryToWritePC != "")
                        graph.SetNewTextToWrite(TextDiaryFile.GetFileByUUID(data.diaryToWritePC));
                break;
            }

            //On a un guid
            if (graph.diaryToWrite != null && IsOpen(false))
            {
                // The date input is shown only when a diary is waiting and the window is open; in
                // every other case it is hidden.
                graph.DisplayDateInput(true);
            }
            else
                graph.HideDateInput(true);
            Debug.Log("diary: " + graph.diaryToWrite + " | IsOpen() = " + IsOpen(false));

            ((Pupitre)PupitrePc_Generic.instancePC_J).toolbar.SetupHintToUseDiary(data.diaryHintEnabled);
        }
        #endregion
    }
}

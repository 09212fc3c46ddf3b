/*
 * View of the data-interface program. Setup must run before the program opens, because
 * OnOpenStarted invokes the current-user delegate that Setup stores. Keyboard shortcuts forward
 * Enter, up and down to dataAccess. An access click passes the content of the selected line to the
 * current user's interface profile.
 */
using System;
using DG.Tweening;
using UnityEngine;
using IFSCL.UI;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
    public class FGenericDataInterfacePrefab : FContentPrefab<Generic_PrgDataInterface>
    {
        public float smoothingFactor = 5;

        public DataAccess dataAccess;

        public DataInterfaceBar interfaceBar;


        /// <summary>
        /// Set by Setup and invoked without a null check in OnOpenStarted and OnAccessClick.
        /// </summary>
        public Func<LyokoGuide> GetCurrentUser;

        public Func<bool> IsIntervalRunning;

        public AudioSource audioSourceLoop;

        public Animator animator;
        /// <summary>
        /// Optional callback raised after each handled shortcut.
        /// </summary>
        public Action OnAnyKey;


       

        public LearningInsideWindow_DataInterface learning;



        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            learning.Init(this);
        }

        public override void OnOpenStarted(bool direct)
        {
            dataAccess.OnCurrentUserUpdate(GetCurrentUser());
            dataAccess.OnPrefabOpenStarted();
            animator.Play("dataInterfaceAppear",0);
        }
        

        public void Setup(Func<LyokoGuide> _GetCurrentUser,Func<bool> _IntervalRunning)
        {
            dataAccess.OnInit();
            GetCurrentUser = _GetCurrentUser;
            IsIntervalRunning = _IntervalRunning;
        }

        public void OnAccessClick()
        {
            if (Application.isPlaying)
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.citymapGyroSuperBip);
            }



            LyokoGuide lg = GetCurrentUser();
            // With no current user, the null-conditional call skips the whole call, so the content
            // lookup is not evaluated either.
            lg?.dataInterfaceProfile.AgirInterface(dataAccess.currentEntry.content[dataAccess.line.lineID]);
        }


        public void OnKeyboardShortcuts()
        {
            // Shortcuts work only while the main line is active in the hierarchy and no interval
            // is running. Enter calls dataAccess.OnAccessClick first, so this class's
            // OnAccessClick reads the line after dataAccess has handled the click.
            if (dataAccess.mainLine.gameObject.activeInHierarchy && IsIntervalRunning() == false)
            {
                if (Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
                {
                    dataAccess.OnAccessClick();
                    OnAccessClick();
                    OnAnyKey?.Invoke();
                    
                }
                if (Input.GetKeyDown(KeyboardInputs.keyUp) || Input.GetKeyDown(KeyCode.UpArrow))
                {
                    dataAccess.PrevMainBlockLine();
                    OnAnyKey?.Invoke();
                }
                if (Input.GetKeyDown(KeyboardInputs.keyDown) || Input.GetKeyDown(KeyCode.DownArrow))
                {
                    dataAccess.NextMainBlockLine();
                    OnAnyKey?.Invoke();
                }
            }
        }

        public void OnPackAdded()
        {
            // The content is reset only when the program is open.
            if (logicAction.IsOpen(false))
            {
                dataAccess.ResetContent();
            }

        }
    }

}

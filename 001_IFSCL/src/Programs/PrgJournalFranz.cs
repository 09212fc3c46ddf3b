/*
 * Shows the diary 3D object and acts on its lock state, stored as an int in
 * VarG.otherData.diaryLockState, which PrgJournalDecrypt also writes. Opening shows the files if
 * the diary is unlocked, unlocks it if decryption reached 100 while still locked, and otherwise
 * reports incomplete decryption. Closing reverts an unlocking state to locked and closes the
 * picture, decrypt and video windows.
 */
using IFSCL.VirtualWorld;
using UnityEngine;
using IFSCL.Save;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class PrgJournalFranz : ProgramsF<FJournalFranzPrefab>
    {
        #region FIELDS
        /// <summary>
        /// Typed view over the shared int, so reads and writes always go through VarG.otherData.
        /// </summary>
        private UnlockingState LockState {
            get => (UnlockingState)VarG.otherData.diaryLockState;
            set => VarG.otherData.diaryLockState = (int)value; 
        }
        /// <summary>
        /// Animator parameter hashed once and reused by OnOpenStarted and CallDisplayFiles.
        /// </summary>
        private static readonly int CanZoom = Animator.StringToHash("CanZoom");
        #endregion

        #region INHERITANCE

        public override void OnOpenStarted(bool direct)
        {
            var _a = IFSCL.AbstractWorld.JournalFranz3D.Instance.GetComponent<Animator>();
            IFSCL.AbstractWorld.JournalFranz3D.Instance.Show();
            
            graph.UpdateButtons();
            _a.Play("journalFranz_idleStart", 0);
            _a.SetBool(CanZoom, false);

            if (LockState == UnlockingState.unlocked)
            {// cas ouvert après avoir déccrypté
                CallDisplayFiles();
            }
            else if (ProgramsF.GetAByOS<PrgJournalDecrypt>(OSTarget.laptop_XANA, false).graph.decryptageTaux >= 100 && LockState == UnlockingState.locked)
            {// cas échec -> 100% et pas décrypté
                UnlockDiary();
            }
            else
            {
                var _lg = VarG.aelita.GetGuide();
                // The incomplete message is skipped when Aelita is virtualized inside a tower
                // whose closest tower has passage set.
                if (!(VarG.aelita.IsVirt() && _lg.inTour
                && _lg.GetClosestTower().passage)) //journal
                    PrintText(MSG.GetSentence("decryptIncomplete"), MSGcolor.erreur);

                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonJournalFH_openButLocked);
            }
        }
        public override void Raz_FromRestart()
        {
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // An interrupted unlock falls back to locked, so the next opening goes through the
            // locked branches again.
            if (LockState == UnlockingState.unlocking)
                LockState = UnlockingState.locked;
            PrgPictureViewer.ClosePicturesFromFolder(osTarget, FolderType.dcp_files);
            // Closing the decrypt window triggers its OnCloseStarted, which stops any running
            // decryption.
            ProgramsF.GetAByOS<PrgJournalDecrypt>(OSTarget.laptop_XANA, false).CloseWin(false);
            ProgramsF.GetAByOS<PrgVideoPlayer>(OSTarget.laptop_XANA, false).CloseWin(false);
        }
        public override void OnCloseFinished()
        {
            IFSCL.AbstractWorld.JournalFranz3D.Instance.Hide();
        }
        #endregion
        #region SPECIFIC
        public void CallDisplayFiles()
        {
            IFSCL.AbstractWorld.JournalFranz3D.Instance.GetComponent<Animator>().SetBool(CanZoom, true);
        }
        /// <summary>
        /// Only locked or unlocking states change to unlocked; calling it on an unlocked diary
        /// returns before the jingle. Files are shown only if the window is open.
        /// </summary>
        public void UnlockDiary()
        {
            if (LockState != UnlockingState.locked && LockState != UnlockingState.unlocking)
                return;
            else
                LockState = UnlockingState.unlocked;

            BanqueSonore.PlayJingle(Singleton<BanqueSonore>.Instance.data.DIARY_DECYPHERED);
            if (IsOpen())
                CallDisplayFiles();
        }

        /// <summary>
        /// Forces the locked state and closes the window.
        /// </summary>
        public void LockDiary()
        {
            LockState = UnlockingState.locked;
            CloseWin(false);
        }
        #endregion

        
    }
}

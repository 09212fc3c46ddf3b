/*
 * Manages folder-browser windows, which are registered in a static list in creation order so that
 * each graph's indexInList can address per-window arrays in save data. Each window shows one
 * FolderType and, optionally, one sub-folder. ExecutionMultiple reuses an open window of the
 * requested type, or else opens the first closed window on that OS with the new type.
 * UpdateFilesList regenerates folders, plus the files of a selected sub-folder, for open windows,
 * and a bridge delegate runs it over every registered window. RazALL resets every window's
 * selection and empties the list, so windows must register again through OnGraphCreated.
 */
using System.Collections.Generic;
using System.Linq;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using IFSCL.Save;
namespace IFSCL.Programs
{
    public class PrgFolder : ProgramsF<FFolderPrefab>
    {
        /// <summary>
        /// Order matters: each window's position at registration is stored in graph.indexInList and
        /// used on load to read folderViewers and folderSubs.
        /// </summary>
        public static List<PrgFolder> liste = new List<PrgFolder>();
        public FolderType folderType = FolderType.unselected;
        public SubFolderType selectedSubFolderType = SubFolderType.all;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.folderUpdateAllFilesLists = () =>
            {
                foreach (var item in liste)
                {
                    item.UpdateFilesList();
                }
            };

            ProgramsBridge.folderExecutionMultiple = (_os, _ft) => ExecutionMultiple(_os, _ft);
        }

        public override void OnGraphCreated()
        {
            graph.indexInList = liste.Count;
            liste.Add(this);
        }

        public static void RazALL()
        {
            foreach (var item in liste)
            {
                item.folderType = FolderType.unselected;
                item.selectedSubFolderType = SubFolderType.all;
            }
            liste.Clear();
        }

        public static void ExecutionMultiple(OSTarget _osTarget, FolderType _folderType)
        {
            // First pass: an open window of the same type on this OS is brought to the front with
            // an "already opened" message, and the method returns at the first match without
            // opening another window.
            foreach (PrgFolder item in liste.Where(apv => apv.osTarget == _osTarget && apv.IsOpen() == true && apv.folderType == _folderType))
            {
                item.PushFront();
                item.PrintText(MSG.GetWord("deja") + " " + MSG.GetWord("opened"), MSGcolor.orange);
                return;
            }

            // Second pass: the first closed window on the OS takes the type and is executed. If no
            // window is closed, nothing happens.
            foreach (PrgFolder item in liste.Where(t => t.osTarget == _osTarget && t.etat == OpenCloseStatus.close))
            {
                item.folderType = _folderType;
                Debug.Log("setFolderType " + _folderType.ToString());
                item.Execution();
                return;
            }
        }

        public static PrgFolder GetSpecific(OSTarget _osTarget, FolderType _folderType)
        {
            return liste.FirstOrDefault(_af => _af.osTarget == _osTarget && _af.folderType == _folderType);
        }

        public void UpdateFilesList()
        {
            if (!IsOpen()) { return; }
            graph.GenerateFolders();

            // With SubFolderType.all only the folder tree is rebuilt; a specific sub-folder also
            // gets its file list regenerated.
            if (selectedSubFolderType != SubFolderType.all)
            {
                graph.GenerateInsideFiles(selectedSubFolderType, folderType, true);
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // Closes the picture viewers that were opened from this folder type on this OS.
            PrgPictureViewer.ClosePicturesFromFolder(osTarget, folderType);
        }

        public override void OnCloseFinished()
        {
            selectedSubFolderType = SubFolderType.all;
        }

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if (base.CanExecute(_withErrorMsg))
            {
                // In story mode an active searchWord constant blocks opening and reports a
                // territoires anomaly.
                if (VarG.gameMode == GameMode.story && StoryConstantList.GetREF(StoryConstantType.searchWord_active).IsOn())
                {
                    CompAnomaly(AnomalyString.territoires);
                    return false;
                }
                return true;
            }
            return false;
        }

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) { return; }
            EvdevoTools.DebugLogList.LogLoad("FFOLDER/ LoadParam Prg Folder");
            // Indexed by registration order, so the saved arrays line up with the windows only if
            // they register in the same order as when the game was saved.
            folderType = (FolderType)data.folderViewers[graph.indexInList];

            if (folderType != FolderType.unselected)
            {
                selectedSubFolderType = (SubFolderType)data.folderSubs[graph.indexInList];
                UpdateFilesList();
                if (IsOpen()) { graph.DisplayFiles(true); }
                // The all sub-folder shows the folder structure instead of a single file list.
                if (selectedSubFolderType == SubFolderType.all)
                {
                    graph.ShowFolderStructure(true);
                }
                // Refreshes both the vertical and the horizontal spawned file entries after the
                // selection is restored.
                foreach (SpawnedFolderFile item in graph.listeSpawnedFiles)
                {
                    item.UpdateVisual();
                }
                foreach (SpawnedFolderFile item in graph.listeSpawnedFilesHorizontal)
                {
                    item.UpdateVisual();
                }
            }
        }
    }
}

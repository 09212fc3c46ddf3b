/*
 * Keeps a pool of picture viewer windows. ExecutionMultiple brings forward a window that already
 * shows the requested file on the same OS, and otherwise loads the file into the first closed
 * window there. Each window's position in `liste` is also its slot in the savegame arrays, so
 * reloading restores the right file into the right window.
 */
using System.Collections.Generic;
using IFSCL.Database;
using IFSCL.Save;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgPictureViewer : ProgramsF<FPictureViewerPrefab>
    {
        public static readonly List<PrgPictureViewer> liste = new List<PrgPictureViewer>();

        public override void OnGraphCreated()
        {
            graph.ac = this;
            // The count taken before Add is the zero-based slot. For example, the third viewer
            // created gets index 2, which matches pictureViewers[2] in the save data.
            graph.indexInList = liste.Count;
            liste.Add(this);
        }

        public static void RazALL()
        {
            foreach (PrgPictureViewer p in liste)
            {
                // Drops the loaded file of every window before the pool is emptied.
                p.graph.loadedPictureFile = null;
            }
            liste.Clear();
        }

        public static void ClosePicturesFromFolder(OSTarget _osTarget, FolderType _folderType)
        {
            foreach (PrgPictureViewer p in liste)
            {
                if (p.osTarget == _osTarget && p.IsOpen(false) && p.graph.folder == _folderType)
                {
                    p.CloseWin(false);
                }
            }
        }

        public override void OnOpenCall()
        {
            graph.CancelInvoke();
        }

        public override void OnOpenFinished(bool direct)
        {
            graph.LoadFile(SaveGameManager.isLoadingSavedGameData);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.CancelInvoke();
        }

        public override void OnCloseFinished()
        {
            graph.loadedPictureFile = null;
        }

        public static void ExecutionMultiple(OSTarget _osTarget, FolderFileREF _fileRef, FolderType folderOrigin)
        {
            // First pass: if the same file reference is already open on this OS, it is pushed to
            // the front and highlighted instead of opening a duplicate.
            foreach (PrgPictureViewer p in liste)
            {
                if (p.osTarget == _osTarget && p.IsOpen(false) && p.graph.loadedPictureFile != null && p.graph.loadedPictureFile.GetFileRef() == _fileRef)
                {
                    p.PushFront(false);
                    p.DoHighlightBorder();
                    return;
                }
            }
            // Second pass: the first CLOSED window on this OS gets the file and opens. If none is
            // free, the request is ignored.
            foreach (PrgPictureViewer p in liste)
            {
                if (p.osTarget == _osTarget && p.etat == OpenCloseStatus.CLOSED)
                {
                    p.graph.SetFile(_fileRef, folderOrigin);
                    p.OpenWin();
                    return;
                }
            }
        }

        public override void Load_Param_FromSavegame( ProgramsFData data)
        {
            if(data == null)
            {
                return;
            }

            // An empty UUID string marks a slot that had no picture. The folder array is read at
            // the same index and cast back to FolderType.
            if(data.pictureViewers[graph.indexInList] != "")
            {
                graph.SetFile(PictureFile.GetFileByUUID(data.pictureViewers[graph.indexInList]),(FolderType)data.pictureViewersFolders[graph.indexInList]);
            }
        }
    }
}

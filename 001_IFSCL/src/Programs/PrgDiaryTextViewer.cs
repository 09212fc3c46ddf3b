/*
 * Shows a diary text file in a window: the file is stored on the instance and passed to the graph
 * at once if the window is open, otherwise when the window next opens. On loading a save, PC2 and
 * PC3 each restore from their own UUID field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using IFSCL;
using IFSCL.Database;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgDiaryTextViewer : ProgramsF<IFSCL.FDiaryTextViewerPrefab>
    {
        #region Vars
        public  TextDiaryFile     textDiaryFile;
        #endregion

        #region Retours Fonctionnels
        public override void OnOpenStarted(bool direct)
        {
            graph.SetupFromFile(textDiaryFile, false);
        }
        #endregion

        public void SetTextDiaryFile(TextDiaryFile _diary,bool direct)
        {
            textDiaryFile = _diary;
            // When the window is closed only the field is set, and OnOpenStarted applies it later.
            if (IsOpen(false))
                graph.SetupFromFile(textDiaryFile, direct);
        }

        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // PC2 reads the LP field and PC3 the PC field; other targets restore nothing.
            switch(osTarget)
            {
                case OSTarget.PC2:
                    if(data?.diaryToReadLP != "")
                    {
                        SetTextDiaryFile(TextDiaryFile.GetFileByUUID(data?.diaryToReadLP), true);
                    }
                break;
                case OSTarget.PC3:
                    if (data?.diaryToReadPC != "")
                    {
                        SetTextDiaryFile(TextDiaryFile.GetFileByUUID(data?.diaryToReadPC), true);
                    }
                    break;
                default:break;
            }

        }
    }
}

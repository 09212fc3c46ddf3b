/*
 * Holds static history state and empties the saved-game history file on reset. DoClearFile builds
 * the path to scHistory.ini in the current save folder, which depends on story mode and on whether
 * the loaded game is an auto-save. Only if that file exists does it overwrite the file with a
 * single empty line and clear the cached timestamps; if the file is absent, the timestamp list is
 * left as it is.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using IFSCL.Save;


namespace IFSCL.Programs
{
    public class PrgHistory : ProgramsF<FHistoryPrefab>
    {
        public static bool isFileDirty = false;
        public static List<string> fileTimeStamps = new List<string>();

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.prgHistoryRaz = () => Raz();
        }

        public static void DoStampWindowHistory(ProgramsF actionWindow, Fenetre f)
        {
        }

        public static void Raz()
        {
            DoClearFile();
        }

        public static void DoClearFile()
        {
            string path = Path.Combine(SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, VarG.currentGameLoadedIsAutoSave), "scHistory.ini");

            if (File.Exists(path))
            {
                StreamWriter writer = new StreamWriter(path, false);
                writer.WriteLine("");
                writer.Close();
                fileTimeStamps.Clear();
            }
        }
    }
}

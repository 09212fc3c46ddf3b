/*
 * Handles the virtual pack manager's console commands. OnCmd_Basic deals with the plain forms
 * first, receiving the SC0120 story constant as its flag and a narrator bubble callback. With one
 * argument, the method routes fixed words to unlocking, viewer or extraction mode, scrolling, or
 * extraction control. Any other word is treated as a desktop file to load as a pack. Every
 * one-argument form is consumed except compile and launch.
 */
using System;
using UnityEngine;
using IFSCL.Database;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using IFSCL.Programs.VPack;

namespace IFSCL.Programs
{
    public static class PrgVirtualPackerCMD
    {
        #region CMD
        static readonly string[] cmdNames = new string[] { "vpackerm", "vpackm", "vpackmanager", "virtualpackm" };

        public static bool CheckCMD(CmdContext c)
        {
            PrgVirtualPacker _p = ProgramsF.GetA_SC<PrgVirtualPacker>();

            CmdState cmdState = _p.OnCmd_Basic(cmdNames, c.cutDebut, c.cutValeur0, c.Len, StoryConstantList.GetREF(StoryConstantType.SC0120_VPackerPictoDefaultSettings).IsOn(), delegate
            {
                BubbleThoughtManager.Call(BubbleT.Narrator, "SC0346_cmd");
            });
            switch (cmdState)
            {
                case CmdState.False: return false;
                case CmdState.True: return true;
                case CmdState.Continue: break;
            }

            // c.Len counts the command name, so 2 means exactly one argument; every other count
            // returns false once OnCmd_Basic continues.
            if (c.Len == 2)
            {
                //AUTOMATICALLY SET
                if (c.cutValeur0 == "compile" || c.cutValeur0 == "launch") return false;

                if (c.cutValeur0 == "unlock")
                {
                    _p.StartUnlocking();
                    return true;
                }

                //CONTENT
                if (c.cutValeur0 == "content" || c.cutValeur0 == "files")
                {
                    _p.graph.SetMode_Viewer();
                    return true;
                }

                if (c.cutValeur0 == "haut" || c.cutValeur0 == "up")
                {
                    _p.graph.ScrollUp();
                    return true;
                }
                if (c.cutValeur0 == "bas" || c.cutValeur0 == "down")
                {
                    _p.graph.ScrollDown();
                    return true;
                }

                //Compression
                if (c.cutValeur0 == "compress" || c.cutValeur0 == "archive" || c.cutValeur0 == "compresser" || c.cutValeur0 == "archiver")
                {
                    PopupManager.DisplayFutureOnlyPopup();
                    return true;
                }

                //EXTRACTION
                if (c.cutValeur0 == "extract" || c.cutValeur0 == "extraire" || c.cutValeur0 == "extractor")
                {
                    _p.graph.SetMode_Extraction();
                    return true;
                }

                if (c.cutValeur0 == "cancel" || c.cutValeur0 == "stop")
                {
                    // Cancel and exe act only in extraction mode while no mode transition is
                    // running; otherwise they are consumed silently.
                    if (_p.graph.mode == FVirtualPackerPrefab.VPackMode.extraction && !_p.graph.transitioning)
                    {
                        _p.graph.CancelExtraction();
                    }
                    return true;
                }
                if (c.cutValeur0 == "exe")
                {
                    if (_p.graph.mode == FVirtualPackerPrefab.VPackMode.extraction && !_p.graph.transitioning)
                    {
                        _p.graph.ExtractPack();
                    }
                    return true;
                }

                // A word naming a CodeBlockType, matched ignoring case, gets its own error before
                // the file lookup. Enum.TryParse also accepts numeric strings, so a word such as
                // "2" takes this branch too.
                if (Enum.TryParse(c.cutValeur0, true, out CodeBlockType _t))
                {
                    _p.PrintSentence("isCodeBlockNoVPack", MSGcolor.Error);
                    return true;
                }

                // The name must be a file in the desktop folder and must also resolve to a
                // VPackFile. These are separate checks, each with its own error.
                if (DesktopFolderDB.folderData.HasFileOfName(c.cutValeur0))
                {
                    if (VPackFile.GetByName(c.cutValeur0) != null)
                    {
                        _p.graph.LoadPack(VPackFile.GetByName(c.cutValeur0));
                    }
                    else _p.PrintSentence("wrongFileType", MSGcolor.Error);

                }
                else
                {
                    _p.PrintSentence("noVPackFileFound", MSGcolor.Error);
                }


                return true;
            }
            return false;
        }

        #endregion
    }

}

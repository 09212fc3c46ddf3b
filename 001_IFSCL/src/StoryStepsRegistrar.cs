/*
 * Connects the story chapter code to the programs layer by filling ProgramsBridge delegates before
 * the first scene loads. Init and step calls arrive with a numeric chapter id and are routed by a
 * switch to the matching ChNN_Steps class. An id without a case does nothing and raises no error.
 * The other delegates pass their calls straight to ChapterLyokoAction and ChapterProgramAction,
 * including four getters that return guardian TP values.
 */
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL
{
    public static class StoryStepsRegistrar
    {
        /// <summary>
        /// Unity runs this once before the first scene loads, so the delegates are ready before any
        /// scene asks for a chapter.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.storyChapterCallInit = (_id) =>
            {
                // Ids written as 00 or 01 are plain integers, so 00 is 0. Each id runs only its
                // own chapter's CallInit.
                switch (_id)
                {
                    case 00:
                        Ch00_Steps.CallInit();
                        break;
                    case 01:
                        Ch01_Steps.CallInit();
                        break;
                    case 02:
                        Ch02_Steps.CallInit();
                        break;

                    case 50:
                        Ch50_Steps.CallInit();
                        break;

                    case 61:
                        Ch61_Steps.CallInit();
                        break;
                    case 90:
                        Ch90_Steps.CallInit();
                        break;
                    case 91:
                        Ch91_Steps.CallInit();
                        break;
                    case 92:
                        Ch92_Steps.CallInit();
                        break;
                }
            };
            // Passes the step and the debug flag unchanged to the chapter chosen by the same id
            // rule as init.
            ProgramsBridge.storyChapterCallStep = (_id, _step, _asDebug) =>
            {
                switch (_id)
                {
                    case 00:
                        Ch00_Steps.CallStep(_step, _asDebug);
                        break;
                    case 01:
                        Ch01_Steps.CallStep(_step, _asDebug);
                        break;
                    case 02:
                        Ch02_Steps.CallStep(_step, _asDebug);
                        break;
                    case 61:
                        Ch61_Steps.CallStep(_step, _asDebug);
                        break;
                    case 90:
                        Ch90_Steps.CallStep(_step, _asDebug);
                        break;
                    case 91:
                        Ch91_Steps.CallStep(_step, _asDebug);
                        break;
                    case 92:
                        Ch92_Steps.CallStep(_step, _asDebug);
                        break;
                }
            };
            // Each of these lambdas only forwards its argument, or nothing, to a static method.
            ProgramsBridge.chapterLyokoActionCall = (_s) =>
            {
                ChapterLyokoAction.Call(_s);
            };
            ProgramsBridge.chapterLyokoActionCallMonsters = () =>
            {
                ChapterLyokoAction.CallMonsters();
            };
            ProgramsBridge.chapterProgramActionCall = (_s) =>
            {
                ChapterProgramAction.Call(_s);
            };
            // The four getters return ChapterLyokoAction's A, V3 A, B and V3 B guardian TP results
            // directly.
            ProgramsBridge.chapterLyokoGetGuardianTPA = () =>
            {
                return ChapterLyokoAction.GetGuardianTP_A();
            };
            ProgramsBridge.chapterLyokoGetGuardianTPV3A = () =>
            {
                return ChapterLyokoAction.GetGuardianTPV3_A();
            };
            ProgramsBridge.chapterLyokoGetGuardianTPB = () =>
            {
                return ChapterLyokoAction.GetGuardianTP_B();
            };
            ProgramsBridge.chapterLyokoGetGuardianTPV3B = () =>
            {
                return ChapterLyokoAction.GetGuardianTPV3_B();
            };
        }

    }
}

/*
 * Handles commands for the costume extrapolator, which exists as a single shared instance rather
 * than one per OS. It accepts four Ishiyama OS targets. After the shared basic handling, which can
 * be blocked in exam mode outside the editor, the first argument is tested as a character name
 * before the word-count switch. Two-word commands generate or execute. Three-word commands feed a
 * numeric body measurement, set a growth curve by name, or sync data from the web. Localized
 * command words are checked before the fixed English and French aliases.
 */
using EvdevoTools.ExtCp;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;

using static IFSCL.Programs.ProgramsF;
using static IFSCL.MSG;
using static EvdevoTools.ExtCp._Translate;
using static IFSCL.StringExtensions;

namespace IFSCL.Programs
{
    using Database;

    public static class PrgCostumeExtrapolatorCMD
    {

        /// <summary>
        /// Accepted first words; the same list goes to OnCmd_Basic.
        /// </summary>
        static readonly string[] cmdNames = { "extrap", "costumee", "extrapolator", "vcostume" };

        public static bool CheckCMD(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;
            bool cutValeur1_isINT = c.cutValeur1_isINT;
            int cutValeurX1 = c.cutValeurX1;

            var _action = GetA_SC<PrgCostumeExtrapolator>(); // No need for a context cmd, action always exist.

            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_Wav &&
                Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_Real &&
                Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_Extrap &&
                Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_TV)
                return false;

            // True only in a built game running in exam mode. OnCmd_Basic then receives the
            // callback that shows the exam-locked popup.
            bool checkGG = !Application.isEditor && VarG.gameMode == GameMode.Exam;

            switch (_action.OnCmd_Basic(cmdNames, cutDebut, cutValeur0, cmdValues.Length, checkGG, () => PopupManager.DisplayImpossible(TypePopup.ExamModeLocked)))
            {
                case CmdState.True:
                    return true;
                case CmdState.False:
                    return false;
            }

            // A character name as the first argument is checked for any word count, so it takes
            // precedence over every sub-command below.
            if (LyokoGuerrier.IsLyokoGuerrier(cutValeur0))
            {
                // Characters not yet known from the supercomputer, or with an unknown Lex, are
                // answered as an incorrect command rather than revealed.
                if (!LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC || LyokoGuerrier.GetByName(cutValeur0)?.Lex == Lex.unknown)
                {
                    PrintIncorrect();
                    return true;
                }
                // In story mode a character flagged storyLock_extrap is refused with a thought
                // bubble, and the command counts as handled.
                if (VarG.gameMode == GameMode.Story && LyokoGuerrier.GetByName(cutValeur0).storyLock_extrap)
                {
                    BubbleThoughtManager.Call(BubbleT.ScExtrapolatorNotStoryLock);
                    return true;
                }


                // The confirmation prints only when SetupCostume succeeds; the command is consumed
                // either way.
                if (_action.SetupCostume(LyokoGuerrier.GetByName(cutValeur0)))
                    _action.PrintText("lwSet " + LyokoGuerrier.GetByName(cutValeur0).nomTraduit);
                return true;
            }

            switch (cmdValues.Length)
            {
                case 2:
                    switch (cutValeur0)
                    {
                        case "generate":
                            _action.PrepareToGenerate();
                            break;

                        case "exe":
                            _action.OnCmd_Exe();
                            break;

                        default:
                            return false;
                    }
                    return true;
                case 3:
                    // A numeric second argument is a measurement value, for example "bmi 22" sends
                    // 22 as BodyMassIndex.
                    if (cutValeur1_isINT)
                    {
                        // The translated word for each measurement is tried first, so the player's
                        // language works even when it matches none of the fixed aliases below.
                        if (cutValeur0 == MSG.GetWord("BodyMassIndexCMD"))
                            _action.SendInputFeed(CostumeFeedInfo.BodyMassIndex, cutValeurX1);
                        else if (cutValeur0 == MSG.GetWord("RestingHeartRateCMD"))
                            _action.SendInputFeed(CostumeFeedInfo.RestingHeartRate, cutValeurX1);
                        else if (cutValeur0 == MSG.GetWord("BoneMineralDensityCMD"))
                            _action.SendInputFeed(CostumeFeedInfo.BoneMineralDensity, cutValeurX1);
                        else if (cutValeur0 == MSG.GetWord("WaistToHipRatioCMD"))
                            _action.SendInputFeed(CostumeFeedInfo.WaistToHipRatio, cutValeurX1);
                        else if (cutValeur0 == MSG.GetWord("BodyGrowthCurveCMD"))
                            _action.PrintSentence("expectedValueCurveNotNumber", MSGcolor.alert);

                        else
                            switch (cutValeur0)
                            {
                                case "imc":
                                case "bmi":
                                case "bodymassindex":
                                case "indicemassecorporelle":
                                    _action.SendInputFeed(CostumeFeedInfo.BodyMassIndex, cutValeurX1);
                                    break;
                                case "rhr":
                                case "restingheartrate":
                                case "fcr":
                                case "frequencecardiaquerepos":
                                    _action.SendInputFeed(CostumeFeedInfo.RestingHeartRate, cutValeurX1);
                                    break;
                                case "whr":
                                case "waisttohipratio":
                                case "rth":
                                case "ratiotaillehanche":
                                    _action.SendInputFeed(CostumeFeedInfo.WaistToHipRatio, cutValeurX1);
                                    break;
                                case "bmd":
                                case "bonemineraldensity":
                                case "dmo":
                                // Several accent spellings are listed because the comparison is
                                // exact string equality.
                                case "densitémineraleosseuse":
                                case "densitéminéraleosseuse":
                                case "densiteminéraleosseuse":
                                case "densitemineraleosseuse":
                                    _action.SendInputFeed(CostumeFeedInfo.BoneMineralDensity, cutValeurX1);
                                    break;
                                case "bgp":
                                case "bodygrowthcurve":
                                case "ccc":
                                case "courbecroissancecorporelle":
                                    _action.PrintSentence("expectedValueCurveNotNumber", MSGcolor.alert);
                                    break;

                                default:
                                    // An unrecognised measurement word leaves the command to other
                                    // handlers.
                                    return false;
                            }
                        return true;
                    }
                    else
                    {
                        // "syncfrom web" asks for the data from the Internet source; any other
                        // syncfrom source continues below and is not claimed.
                        if (cutValeur0 == "syncfrom")
                            if (cutValeur1 == "web")
                            {
                                _action.AskSyncInfoFrom(SyncInfoOrigin.Internet);
                                return true;
                            }

                        // GetBodyCurveID_FromName returns 0 for a name it does not recognise. In
                        // that case no value is sent and an alert is printed.
                        void SetCurve()
                        {
                            if (CostumeFeedValues.GetBodyCurveID_FromName(cutValeur1) != 0)
                                _action.SendInputFeed(CostumeFeedInfo.BodyGrowthCurve, CostumeFeedValues.GetBodyCurveID_FromName(cutValeur1));
                            else
                                _action.PrintState("curveNameNotRecognized", MSGcolor.alert);
                        }

                        // As with the numeric feeds, the translated command word is checked before
                        // the fixed aliases.
                        if (cutValeur0 == MSG.GetWord("BodyGrowthCurveCMD"))
                            SetCurve();
                        else
                        {
                            switch (cutValeur0)
                            {
                                case "bgp":
                                case "bodygrowthcurve":
                                case "ccc":
                                case "courbecroissancecorporelle":
                                    SetCurve();
                                    break;
                                default:
                                    // Any other non-numeric three-word command is left for other
                                    // handlers.
                                    return false;
                            }
                        }
                        return true;
                    }
            }

            return false;
        }
    }
}

/*
 * Handles global map commands on the supercomputer's map instance. The install and remote-access
 * checks always use the Ishiyama_Wav OS. It is skipped when the closest OS is Ishiyama_Extrap_SC.
 * A two-word command whose argument is a character name locates that character's phone portrait.
 * Any other two-word argument either centres the map on a place or adds an overlay monitor. Some
 * places need their district discovered, and the telecom overlay is refused in story mode when it
 * is not needed. "syncfrom tv" requests the map data from the TV source.
 */
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using static IFSCL.MSG;
using static IFSCL.Programs.ProgramsF;
using static EvdevoTools.Extensions_.ObjExtensions;
using IFSCL.Database;

namespace IFSCL.Programs
{
    using Database;
    using EvdevoTools;

    public static class PrgGMapCMD
    {

        /// <summary>
        /// Accepted first words, also given to OnCmd_Basic.
        /// </summary>
        static readonly string[] cmdNames = { "gmap", "carteglobale", "globalmap" };

        /// <summary> Check CMD for GMap. </summary>
        public static bool CheckCMD(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (!cmdNames.Contains(cutDebut))
                return false;

            if (Pupitre.GetClosestOs() == OSTarget.Ishiyama_Extrap_SC)
                return false;

            if (!CheckInstall<PrgGMap>(OSTarget.Ishiyama_Wav))
                return false;
            // When the remote-origin check fails, the command is consumed (true), not passed on.
            if (!UseRemoteCheckOrigin<PrgGMap>(OSTarget.Ishiyama_Wav))
                return true;

            var _action = GetA_SC<PrgGMap>();

            // No exam-mode check and no popup callback are passed, unlike the extrapolator
            // handler.
            switch (_action.OnCmd_Basic(cmdNames, cutDebut, cutValeur0, cmdValues.Length, false))
            {
                case CmdState.True: return true;
                case CmdState.False: return false;
            }

            switch (cmdValues.Length)
            {
                case 2:
                    // Character names are tested before the place names, so they take precedence.
                    if (LyokoGuerrier.IsLyokoGuerrier(cutValeur0))
                    {
                        // Locating a character needs the telecom monitor shown; otherwise a
                        // dedicated message is printed.
                        if (!_action.graph.monitorTelecom.IsDisplayed())
                        {
                            PrgGMap.Msg_TelecomPasAffiche();
                        }
                        else
                        {
                            // Characters unknown to the supercomputer are answered "unavailable"
                            // rather than located.
                            if (!LyokoGuerrier.GetByName(cutValeur0).isKnownFromSC)
                            {
                                MSG.PrintText(MSG.GetWord("indispo"), _action.osTarget);
                            }
                            else
                            {
                                // Only the first portrait belonging to that character is clicked;
                                // the break stops after one match.
                                foreach (var ppl in PortraitPhoneLoc.liste.Where(ppl => ppl.lg == LyokoGuerrier.GetByName(cutValeur0)))
                                {
                                    PortraitPhoneLoc.SimulateClick(ppl.lg, true);
                                    break;
                                }
                            }
                        }
                        return true;
                    }

                    switch (cutValeur0)
                    {
                        case "ishiyama":
                        case "ishiyamamaison":
                        case "ishiyamashouse":
                        case "houseishiyama":
                        case "ishiama":
                        case "yshiama":
                        case "yumiparents":
                        case "maisonyumi":
                        case "yumihouse":
                        case "yumishouse":
                        case "yumishome":
                        case "homeyumi":
                            // The house can only be centred once the ishi district is discovered;
                            // before that the command reads as incorrect.
                            if (DistrictManager.IsDiscovered(WorldType.ishi))
                                _action.Centrer(GlobalMap3D.instance.ishiHouse.gameObject);
                            else
                                PrintIncorrect();
                            break;

                        case "quartier":
                        case "district":
                            // Returns the view to the district instead of centring on a single
                            // object.
                            _action.CenterBackToDistrict();
                            break;

                        case "hermitage":
                        case "ermitage":
                            // The hermitage is gated by the foreest district in the same way.
                            if (DistrictManager.IsDiscovered(WorldType.foreest))
                                _action.Centrer(GlobalMap3D.instance.hermitage.gameObject);
                            else
                                PrintIncorrect();
                            break;

                        case "forest":
                        case "foret":
                        case "woods":
                        case "bois":
                            // The woods, factory, school, chemical plant and power plant are
                            // centred without any discovery check.
                            _action.Centrer(GlobalMap3D.instance.woods.gameObject);
                            break;

                        case "factory":
                        case "usine":
                            _action.Centrer(GlobalMap3D.instance.factory.gameObject);
                            break;

                        case "kadik":
                        case "kadick":
                        case "kadic":
                            _action.Centrer(GlobalMap3D.instance.kadic.gameObject);
                            break;

                        case "petrochim":
                        case "petrochimique":
                        case "petrochemical":
                        case "chemicplant":
                        case "petrochimical":
                        case "petrochemicalplant":
                        case "usinechimique":
                        case "chimie":
                            _action.Centrer(GlobalMap3D.instance.petroChemicalPlant.gameObject);
                            break;

                        case "nuclear":
                        case "nuclearstation":
                        case "central":
                        case "centrale":
                        case "powerplant":
                        case "centralenucleaire":
                        case "plant":
                            _action.Centrer(GlobalMap3D.instance.nuclearPowerPlant.gameObject);
                            break;

                        case "phone":
                        case "phones":
                        case "telephone":
                        case "telephones":
                        case "phonesloc":
                        case "phoneloc":
                        case "locphone":
                        case "locphones":
                            // Phone locations are answered with a popup saying the feature does
                            // not exist yet, not with a map change.
                            PopupManager.DisplayImpossible(TypePopup.FutureNotExist);
                            break;

                        case "telecom":
                        case "telecoms":
                            // In story mode the telecom overlay is refused when no mission alert
                            // is active, or when the TPMapTelec constant is on. Both cases show
                            // the same thought bubble and consume the command.
                            if (VarG.gameMode == GameMode.Story && !MissionManager.HasAnyAlert())
                            {
                                BubbleThoughtManager.Call(BubbleT.GMapNoNeedTelecom);
                                return true;
                            }
                            if (VarG.gameMode == GameMode.Story && StoryConstantREF.GetByEnum(StoryConstantType.TPMapTelec, null).IsOn())
                            {
                                BubbleThoughtManager.Call(BubbleT.GMapNoNeedTelecom);
                                return true;
                            }

                            // Outside those cases the overlay shows localized missions.
                            _action.graph.AddAndDisplayMonitor(RealMapItemType.localizedMission);
                            break;

                        case "meteor":
                        case "meteors":
                        case "meteore":
                        case "meteores":
                            // Meteor, power grid and public transport each add their own overlay
                            // monitor type.
                            _action.graph.AddAndDisplayMonitor(RealMapItemType.meteor);
                            break;

                        case "reseauelec":
                        case "powergrid":
                            _action.graph.AddAndDisplayMonitor(RealMapItemType.powerG);
                            break;

                        case "publictransport":
                        case "transportpublic":
                        case "autobus":
                        case "bus":
                            _action.graph.AddAndDisplayMonitor(RealMapItemType.log_PublicTransport);
                            break;

                        case "railway":
                        case "ferroviaire":
                        case "train":
                            // Railway only shows a future-feature popup.
                            PopupManager.DisplayFutureOnlyPopup();
                            break;
                        default:
                            // An unknown place prints an error but returns true, so no other
                            // handler sees two-word gmap commands.
                            PrintIncorrect();
                            break;
                    }
                    return true;
                case 3:
                    // Only "tv" is accepted as a sync source; other three-word commands break out
                    // and return false.
                    if (cutValeur0 == "syncfrom")
                        switch (cutValeur1)
                        {
                            case "tv":
                                _action.AskSyncInfoFrom(SyncInfoOrigin.TV);
                                return true;
                        }
                    break;
            }

            return false;
        }
    }
}

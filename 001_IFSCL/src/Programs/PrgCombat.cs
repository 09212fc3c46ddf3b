/*
 * Manages the pool of combat windows. Each window registers with an id equal to its position in
 * liste. Virtual-world code reaches each window through the explicit IPrgCombat members, which
 * mostly forward to graph. Bridge delegates let other systems test whether a position is inside an
 * ongoing battle, add a guide to such a battle, refresh visible timers and resolve collisions
 * between guides. BattleCollide uses both guides' inBattle flags to choose between joining an
 * existing battle and CreateNewBattle. CreateNewBattle takes the first idle closed window and
 * starts the battle in its scene.
 */
using UnityEngine;
using IFSCL.UI;
using System.Linq;
using System.Collections.Generic;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;

using IFSCL.Programs;

//Combat Window contains the code to manage the combat window displays and the texts

namespace IFSCL.Programs
{
    public class PrgCombat : ProgramsF<FCombatPrefab>, IFSCL.VirtualWorld.IPrgCombat
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.combatClearLikeDomainReload = () => ClearLikeDomainReload();
            ProgramsBridge.combatOnQualityChange = () => OnQualityChange();
            // Only visible windows refresh their display, through UpdateTimers and
            // graph.UpdateDisplay.
            ProgramsBridge.combatUpdateTimersVisible = () =>
            {
                foreach (PrgCombat prg in liste)
                    if (prg.IsVisible())
                        prg.UpdateTimers();
            };
            // Uses each zone's x scale as a radius and counts only ONGOING battles. For example, a
            // zone at the origin with scale x 10 contains (6,0,0), because 6 < 10. The loop runs
            // over a copy of liste.
            ProgramsBridge.combatIsInsideOngoingBattleZone = (_pos) =>
            {
                foreach (PrgCombat a in liste.ToArray())
                    if (a.graph.combatScene.battleState == BattleState.ONGOING && Vector3.Distance(_pos, a.graph.GetBattleZone().transform.position) < a.graph.GetBattleZone().transform.localScale.x)
                        return true;
                return false;
            };
            // Uses the same zone test. The guide joins only the first matching battle, so later
            // overlapping zones are not tried.
            ProgramsBridge.combatTryAddGuideToBattleAt = (_pos, _lg) =>
            {
                foreach (PrgCombat a in liste.ToArray())
                    if (a.graph.combatScene.battleState == BattleState.ONGOING && Vector3.Distance(_pos, a.graph.GetBattleZone().transform.position) < a.graph.GetBattleZone().transform.localScale.x)
                    {
                        a.graph.combatScene.AddBattleGuide(_lg, true);
                        return true;
                    }
                return false;
            };
            ProgramsBridge.combatBattleCollide = (_a, _b) => BattleCollide(_a, _b);
        }

        /// <summary>
        /// Equals the count of liste at registration and is passed to graph.Initialisation. After
        /// ClearLikeDomainReload, ids start again at 0.
        /// </summary>
        public int id;

        public static List<PrgCombat> liste = new List<PrgCombat>();



        OpenCloseStatus IPrgCombat.etat => etat;
        AudioSource IPrgCombat.audioSourceFenetre => audioSourceFenetre;
        int IPrgCombat.numero => graph.numero;
        BattleZone IPrgCombat.battleZone => graph.battleZone;
        BattleZone IPrgCombat.battleZoneSea => graph.battleZoneSea;
        BattleZone IPrgCombat.battleZoneTranslated => graph.battleZoneTranslated;
        /// <summary>
        /// This is the only forwarding member here that checks graph, returning null when there is
        /// none. The others read graph directly.
        /// </summary>
        BattleZone IPrgCombat.GetBattleZone()
        {
            return graph == null ? null : graph.GetBattleZone();
        }
        BattleActionsDisplay IPrgCombat.battleActionsDisplay => graph.battleActionsDisplay;
        GameObject IPrgCombat.clickBackFromSelectBtn => graph.clickBackFromSelectBtn;
        bool IPrgCombat.IsContentOver()
        {
            return graph.GetContentOverCheck().isOver;
        }
        void IPrgCombat.ClearTxt()
        {
            graph.ClearTxt();
        }
        void IPrgCombat.ShowActionInfo(string _txt)
        {
            graph.ShowActionInfo(_txt);
        }
        void IPrgCombat.UpdateTurnTime()
        {
            graph.UpdateTurnTime();
        }
        void IPrgCombat.UpdateMaxSelectableTXT()
        {
            graph.UpdateMaxSelectableTXT();
        }
        void IPrgCombat.OnCardSelectionEnabled()
        {
            graph.OnCardSelectionEnabled();
        }
        void IPrgCombat.OnCardSelectionDisabled()
        {
            graph.OnCardSelectionDisabled();
        }
        void IPrgCombat.OnAllyCard_RemovedToCenter()
        {
            graph.OnAllyCard_RemovedToCenter();
        }
        void IPrgCombat.OnAlliesCountUpdated(int _alliesCount)
        {
            graph.OnAlliesCountUpdated(_alliesCount);
        }
        void IPrgCombat.OnEnterCard(string _unitName, int _guid, UnitBehavior _unitBehavior)
        {
            graph.OnEnterCard(_unitName, _guid, _unitBehavior);
        }
        void IPrgCombat.OnExitCard(int _guid)
        {
            graph.OnExitCard(_guid);
        }
        void IPrgCombat.CallDelayedMenuDisplay(float _vitesseTransition)
        {
            graph.CallDelayedMenuDisplay(_vitesseTransition);
        }

        public override void OnGraphCreated()
        {
            // The id is read before Add, so the first window gets 0, the second gets 1, and so on.
            id = liste.Count;
            graph.Initialisation(this, id);
            liste.Add(this);
        }
        public static void OnQualityChange()
        {
            foreach (PrgCombat prg in liste)
            {
                prg.graph.OnQualityLevelChanged();
            }
        }
        public static void ClearLikeDomainReload()
        {
            liste.Clear();
        }
        /// <summary>
        /// Refreshing timers here redraws the whole graph display.
        /// </summary>
        public override void UpdateTimers()
        {
            graph.UpdateDisplay();
        }

        public override void OnCloseFinished()
        {
        }

        public static void BattleCollide(LyokoGuide executant, LyokoGuide opposant)
        {
            // A missing guide on either side cancels the collision with a warning, and nothing
            // changes.
            if (executant == null && opposant == null)
            {
                Debug.LogWarning("battleCollide with missing executant && opposant, cancelling...");
                return;
            }
            if (executant == null)
            {
                Debug.LogWarning("battleCollide with missing executant, cancelling...");
                return;
            }
            if (opposant == null)
            {
                Debug.LogWarning("battleCollide with missing lyokoguide opposant, cancelling...");
                return;
            }
            // A guide that is the SuperComputer data interface's current user gets
            // ReculerInterface called on its profile before the battle logic runs.
            if (GetAByOS<PrgCarthageDataInterface>(OSTarget.SuperComputer, false).currentUser == executant)
                executant.dataInterfaceProfile.ReculerInterface(true, false);
            if (GetAByOS<PrgCarthageDataInterface>(OSTarget.SuperComputer, false).currentUser == opposant)
                opposant.dataInterfaceProfile.ReculerInterface(true, false);

            // Only the executant is in battle, so the opposant joins that battle. If the opposant
            // is not energyzed and drives a vehicle, the vehicle and its other nested guides join
            // too.
            if (executant.battleProfile.inBattle == true && opposant.battleProfile.inBattle == false)
            {
                EvdevoTools.DebugLogList.LogBattleSystem("executant.inBattle && !opposant.inBattle");
                executant.battleProfile.GetCurrentBattle().AddBattleGuide(opposant);
                if (!opposant.IsEnergyzed() && opposant.vehicleProfile.IsDriver())
                {
                    executant.battleProfile.GetCurrentBattle().AddBattleGuide(opposant.vehicleProfile.current);

                    foreach (LyokoGuide l in opposant.vehicleProfile.current.nestedLG)
                        if (l != opposant)
                            executant.battleProfile.GetCurrentBattle().AddBattleGuide(l);
                }
            }
            else if (opposant.battleProfile.inBattle == true && executant.battleProfile.inBattle == false)
            {
                // Mirror case: the executant joins the opposant's battle and brings its vehicle
                // along in the same way.
                EvdevoTools.DebugLogList.LogBattleSystem("opposant.inBattle && !executant.inBattle");
                opposant.battleProfile.GetCurrentBattle().AddBattleGuide(executant);
                if (!executant.IsEnergyzed() && executant.vehicleProfile.IsDriver())
                {
                    opposant.battleProfile.GetCurrentBattle().AddBattleGuide(executant.vehicleProfile.current);

                    foreach (LyokoGuide l in executant.vehicleProfile.current.nestedLG.Where(_lg => _lg != executant))
                        opposant.battleProfile.GetCurrentBattle().AddBattleGuide(l);
                }
            }
            else if (opposant.battleProfile.inBattle == false || executant.battleProfile.inBattle == false)
            {
                // Here neither guide is in battle. When both already are, none of the branches
                // runs and the collision is ignored. A new battle needs both guides to pass
                // CanAddToBattle.
                if (executant.battleProfile.CanAddToBattle() && opposant.battleProfile.CanAddToBattle())
                {
                    EvdevoTools.DebugLogList.LogBattleSystem("nouveauCombat " + executant.nom + " | " + opposant.nom);
                    CreateNewBattle(executant, opposant);
                }
            }
        }

        public static void CreateNewBattle(LyokoGuide executant, LyokoGuide opposant)
        {
            MazeSpecialTile latestVisitedMazeTile = null;

            // A maze tile is looked for only when both guides are in the Maze. The tile near the
            // executant's maze target is preferred. The fallback uses the opposant's target and
            // may still yield null.
            if (executant.carthageProfile.cPos == CarthagePos.Maze && opposant.carthageProfile.cPos == CarthagePos.Maze)
            {
                if (executant.territoire.GetMaze() != null && executant.carthageProfile.HasMazeTarget() && executant.territoire.GetMaze().GetSpecialTile_IfClose(executant.carthageProfile.mazeTarget.transform.position) != null)
                    latestVisitedMazeTile = executant.territoire.GetMaze().GetSpecialTile_IfClose(executant.carthageProfile.mazeTarget.transform.position);
                else if (opposant.territoire.GetMaze() != null && opposant.carthageProfile.HasMazeTarget() && latestVisitedMazeTile == null)
                    latestVisitedMazeTile = opposant.territoire.GetMaze().GetSpecialTile_IfClose(opposant.carthageProfile.mazeTarget.transform.position);

                Debug.Log("IS MAZE BATTLE");
            }

            // Uses the first window with no battle that is also closed. The break ensures one
            // battle per collision, and with no such window no battle is created.
            foreach (PrgCombat a in liste.Where(ac => ac.graph.combatScene.battleState == BattleState.NONE && ac.etat == OpenCloseStatus.CLOSED))
            {
                // In a core sector the window opens only while the shell is connected, but the
                // battle is initialised either way.
                if ((!executant.GetTerritoire().isCoreSector) || executant.GetSuperc().IsShellConnected())
                    a.Execution(true, false);   //on lance l'ouverture de la fenêtre de combat
                a.graph.combatScene.InitNewBattle(executant, opposant, latestVisitedMazeTile);  //on initie un combat
                break;
            }
        }

        /// <summary>
        /// Every battle state goes back to NONE. The registry itself is emptied only when
        /// _fromRestart is true.
        /// </summary>
        public static void RazALL(bool _fromRestart)
        {
            foreach (PrgCombat prg in liste)
            {
                prg.graph.combatScene.battleState = BattleState.NONE;
            }
            if (_fromRestart)
                liste.Clear();
        }
    }
}

/*
 * Drives one communication card per character. PostInit registers each card in a static list that
 * RazALL empties. The open, maximize and close hooks play the annexe animation, switching the map
 * animation's motion blur on and off through callbacks. UpdateBlocDisplay reads the target guide's
 * state and shows one of three things: a blocking message in the bloc panel, the Carthage maze
 * menu, or the principal or secondary action menus. Maze buttons share one static mazeLink, so
 * only the card that last entered a maze button drives the world-stage maze arrow, and that card's
 * Update keeps the arrow on its guide.
 */
using System.Collections.Generic;
using IFSCL;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using EvdevoTools;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FComCardPrefab : FContentPrefab<PrgComCard>
    {
        /// <summary>
        /// Cards are added in PostInit and the list is only emptied as a whole by RazALL.
        /// </summary>
        public static readonly List<FComCardPrefab> liste = new List<FComCardPrefab>();
        /// <summary>
        /// The menu kind passed to menuSecondaire.Show. OnCloseFinished resets it to none. While it
        /// is not none, the Carthage hall maze menu at the end of UpdateBlocContent is not shown.
        /// </summary>
        public SecondaryMenu secondaryMenu = SecondaryMenu.none;

        /// <summary>
        /// Set by AddCG to a fresh instance that is parented under the annexe's moving object.
        /// </summary>
        public CarteGraph carteanim;
        public Annexe annexe;
        public GameObject symbole;
        public GameObject comGaugesObj;
        public RectTransform bloc;
        public TextMeshProUGUI hoverDescriptionTXT;
        public TextMeshProUGUI blocTXT;
        public TextMeshProUGUI deadlyTXT;
        public PupitreTooltipTrigger deadlyTooltip;
        public Animator comGauges;
        public Color32 deadlyColorOn;
        public Color32 deadlyColorMaterKeyRequired;
        public Color32 deadlyColorOff;
        public Color32 deadlyColorIndispo;
        public MenuCom menuPrincipal;
        public MenuCom menuSecondaire;
        public MenuCom menuSecondaireD;
        public MenuCom menuMaze;
        public List<BtnMaze> mazeButtons;

        /// <summary>
        /// Static, so the single maze arrow belongs to at most one card; MazeActionExit on any
        /// other card leaves it alone.
        /// </summary>
        private static FComCardPrefab mazeLink;

        /// <summary>
        /// The deadly tooltip starts disabled and only turns on when SetDeadlyDevirtInfo is called
        /// with enableTooltip true.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            liste.Add(this);
            deadlyTooltip.enabled = false;
        }

        /// <summary>
        /// Restores the annexe to unit scale and activates the map animation before playing the
        /// open. Blur is switched on once up front, and the two callbacks switch it on and then off
        /// again around the animation.
        /// </summary>
        public override void OnOpenFinished(bool direct)
        {
            annexe.transform.localScale = new Vector3(1f, 1f, 1f);
            carteanim.gameObject.SetActive(true);
            carteanim.UpdateFocusBtnTXT();
            carteanim.TryActivateMotionBlur();
            annexe.PlayOpen(direct,
                delegate
                {
                    carteanim.TryActivateMotionBlur();
                },
                delegate
                {
                    carteanim.TryDeactivateMotionBlur();
                }
            );
        }

        /// <summary>
        /// Reactivates the annexe and replays its non-direct opening with the same blur callbacks
        /// as OnOpenFinished.
        /// </summary>
        public void OnMaximizedComplete()
        {
            annexe.gameObject.SetActive(true);
            annexe.PlayOpen(false,
                delegate
                {
                    carteanim.TryActivateMotionBlur();
                },
                delegate
                {
                    carteanim.TryDeactivateMotionBlur();
                }
            );
        }

        public override void OnCloseStarted(bool direct)
        {
            annexe.PlayClose(direct,
                delegate
                {
                    carteanim.TryActivateMotionBlur();
                },
                delegate
                {
                    carteanim.TryDeactivateMotionBlur();
                }
            );
        }

        /// <summary>
        /// Resetting secondaryMenu makes the next update start from the default menus, and the maze
        /// arrow is released if this card still owns it.
        /// </summary>
        public override void OnCloseFinished()
        {
            secondaryMenu = SecondaryMenu.none;
            MazeActionExit();
        }

        public static void RazALL()
        {
            liste.Clear();
        }

        /// <summary>
        /// Called from a UI pointer event; the logic is only asked to quit when one of the two
        /// secondary menus is actually visible.
        /// </summary>
        [UsedImplicitly]
        public void OnPointerEnter_QuitMenuSecondaire()
        {
            if (menuSecondaire.gameObject.activeSelf || menuSecondaireD.gameObject.activeSelf)
            {
                logicAction.QuitMenuSecondaire();
            }
        }

        /// <summary>
        /// Takes ownership of the shared arrow from whichever card had it, then shows the arrow and
        /// turns it toward the hovered button's maze action.
        /// </summary>
        public void MazeActionEnter(BtnMaze mazeBtn)
        {
            mazeLink = this;
            AbstractWorldStage.instance.vmapMazeArrow.SetActive(true);
            AbstractWorldStage.instance.SetMazeArrowRotation(mazeBtn.mazeAction);
        }

        /// <summary>
        /// The ownership check stops a card that lost the arrow to another card from hiding that
        /// card's arrow.
        /// </summary>
        public void MazeActionExit()
        {
            if (mazeLink == this)
            {
                mazeLink = null;
                AbstractWorldStage.instance.vmapMazeArrow.SetActive(false);
            }
        }

        /// <summary>
        /// Runs every frame but only moves the arrow while this card owns it and its guide exists,
        /// keeping the arrow on the guide's world position.
        /// </summary>
        public void Update()
        {
            if (mazeLink == this && logicAction.guide != null)
            {
                AbstractWorldStage.instance.UpdateMazeArrowPosition(logicAction.guide.transform.position);
            }
        }

        public void MazeAction(BtnMaze mazeBtn)
        {
            logicAction.MazeAction(mazeBtn.mazeAction);
        }

        /// <summary>
        /// The annexe gets its origins and border setup before the new map animation is parented to
        /// its objectMove at local (0, 0), so the animation follows the annexe's movement.
        /// </summary>
        public CarteGraph AddCG()
        {
            carteanim = Instantiate(GameSceneData.instance.cgPrefabLoad, new Vector3(0f, 0f, 0f), Quaternion.identity);
            annexe.SetOrigins(logicAction, transform);
            annexe.backBehindBorders();
            carteanim.transform.SetParent(annexe.objectMove.transform);
            carteanim.transform.localPosition = new Vector2(0, 0);
            return carteanim;
        }

        /// <summary>
        /// The hover text replaces the symbol and the gauges. AfficherTxtBloc calls
        /// HideDescription, so any blocking message clears the hover text.
        /// </summary>
        public void ShowDescription(string txt)
        {
            hoverDescriptionTXT.gameObject.SetActive(true);
            hoverDescriptionTXT.text = txt;
            symbole.SetActive(false);
            comGaugesObj.SetActive(false);
        }

        public void HideDescription()
        {
            hoverDescriptionTXT.gameObject.SetActive(false);
            symbole.SetActive(true);
            comGaugesObj.SetActive(true);
        }

        /// <summary>
        /// Does nothing unless guideCible is non-null and of normal type. Otherwise it sets the
        /// gauge modifier, then the symbol, then the bloc content, so a modifier chosen in the
        /// content step replaces the gauge one. guideCible drives most checks, while
        /// guideCibleOrVehicle is also consulted for transitions, battle, passenger state, objectif
        /// and tower or cocoon.
        /// </summary>
        public void UpdateBlocDisplay(LyokoGuide guideCible, LyokoGuide guideCibleOrVehicle)
        {
            // A priority chain in which the first matching condition shows its message through
            // AfficherTxtBloc and returns. When nothing matches, a visible bloc is hidden and the
            // menus are restored.
            void UpdateBlocContent()
            {
                LyokoGuerrier lg = LyokoGuerrier.GetByName(guideCible.nom);
                // These are the cases in which the maze menu must go: not in the hall, maze in
                // review or emeraudeMur, or in battle. They mirror the Carthage test near the end
                // that shows it.
                if (guideCible.carthageProfile.cPos != CarthagePos.hall
                    || guideCible.territoire.GetMaze().statusM == MazeStatus.review
                    || guideCible.battleProfile.inBattle
                    || guideCible.territoire.GetMaze().statusM == MazeStatus.emeraudeMur
                )
                {
                    //si pas dans le carthage interieur
                    HideCarthageBloc();
                }

                // A saved sea order wins over every control status.
                if (lg.GetGuide(true).orderProfile.savedOrder == LyokoOrder.mer)
                {
                    AfficherTxtBloc(MSG.GetWord("blocXanaControl") + "\n" + MSG.GetWord("goingToSea"), 0, false);
                    return;
                }

                //MISSIONS
                switch (lg.controle)
                {
                    // The none status runs the long chain below. Any other status that is not
                    // indefinite takes the default branch, which shows the unconscious message or
                    // a temporary-control message. indefinite always shows the permanent-control
                    // message. Case order does not affect matching in C#.
                    case XanaControlStatus.none: //CompletElfes, Madres, Jim etc... (normal)

                        // A running fall timer is checked first, so a falling character shows the
                        // fall message even when smoked or blocked.
                        if (guideCible.T_Chute.IsRunning())
                        {
                            AfficherTxtBloc(MSG.GetWord("blocChute"), 0, false);
                            return;
                        }

                        if (guideCible.supersmokeProfile.IsIt())
                        {
                            AfficherTxtBloc(MSG.GetWord("state_inconscient"), 0, false);
                            // Replaces the modifier set by the gauge step for this update.
                            carteanim.MAJ_modificateur(BlocageType.supersmoke);
                            return;
                        }

                        if (guideCible.blockadeProfile.IsIt())
                        {
                            AfficherTxtBloc(MSG.GetWord("state_blocked"), 0, false);
                            return;
                        }

                        // Only the first nested character is inspected, and only when that entry
                        // is non-null. A blockade there uses the reduced layout and keeps the
                        // secondary menu.
                        if (guideCible.nestedLG.Count > 0 && guideCible.nestedLG[0] != null)
                        {
                            //s'il y a un autre LG qui bloque ce personnage
                            if (guideCible.nestedLG[0].blockadeProfile.IsIt())
                            {
                                AfficherTxtBloc(
                                    $"{MSG.GetWord("state_blocking")}\n{guideCible.nestedLG[0].nomTraduit}",
                                    1, true);
                                return;
                            }
                        }


                        // Outside battle the gauge step already chose blackCloud; this call also
                        // covers the case where unconsciousness reaches here during battle.
                        if (lg.IsUnconscious())
                        {
                            AfficherTxtBloc(lg.conscienceProfile.GetComCardMsg(), 0, false);
                            carteanim.MAJ_modificateur(BlocageType.blackCloud);
                            return;
                        }

                        if (guideCible.battleProfile.inBattle && guideCible.battleProfile.underFutureFlash)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocFutureFlash"), 0, false);
                            return;
                        }

                        if (guideCible.battleProfile.inBattle && guideCible.battleProfile.isAttacking)
                        {
                            AfficherTxtBloc(MSG.GetWord("verbeutilise") + VarG.twoPoints + BattleActionREF
                                .GetByEnum(guideCible.battleProfile.currentCombatScene.battleActionSelected)
                                .GetNameTranslation(guideCible.nom), 0, false);
                            return;
                        }

                        if (guideCible.lgTransition == LgTransitions.inGaveJumper)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocInElevator"), 0, false);
                            return;
                        }

                        if (guideCible.lgTransition == LgTransitions.virtualizing
                            || guideCibleOrVehicle.IsInTransition())
                        {
                            // Transitions show a bare ellipsis but keep the secondary menu usable.
                            AfficherTxtBloc("...", 0, true);
                            return;
                        }

                        if (guideCible.carthageProfile.isRunningAway)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocRunningAway"), 0, false);
                            return;
                        }


                        // Nothing can be ordered before any mission or alert; virtual tour mode
                        // shows a different message.
                        if (!MissionManager.started && !MissionManager.HasAnyAlert())
                        {
                            AfficherTxtBloc(VarG.gameMode == GameMode.virtualTour
                                ? MSG.GetWord("noInstructionToGive")
                                : MSG.GetWord("blocNeedsMission"), 0, false);
                            return;
                        }

                        if (lg.IsInTransporteur())
                        {
                            AfficherTxtBloc(MSG.GetWord("blocTransporteur"), 0, false);
                            return;
                        }

                        if (guideCible.midAirParalysis)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocParalysie"), 0, false);
                            return;
                        }

                        // A waiting skid pod blocks only outside battle; in battle the character
                        // falls through to the battle branch below.
                        if (guideCible.skidPodProfile.HasCurrentPod() && !guideCible.battleProfile.inBattle)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocWaitEnergize"), 1, true);
                            return;
                        }

                        if (lg.dnaProtocols.exchangeReady && lg.dnaProtocols.GetState() != DnaModes.ready)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocWaitExchangeDNA"), 1, true);
                            return;
                        }

                        if (lg.dnaProtocols.repairReady)
                        {
                            if (lg.dnaProtocols.isRepairing)
                            {
                                AfficherTxtBloc(MSG.GetWord("blocRepairsDNA"), 1, true);
                                return;
                            }

                            AfficherTxtBloc(MSG.GetWord("blocWaitForOtherLG_DNA"), 1, true);
                            return;
                        }

                        // Each listed interface action blocks with its own message. Any other
                        // value, including the default, falls through to the checks that follow.
                        switch (guideCible.dataInterfaceProfile.currentAction)
                        {
                            case ActionInterface.justArrived:
                                AfficherTxtBloc(MSG.GetWord("blocUtiliseInterface"), 1, true);
                                return;
                            case ActionInterface.retrivingLGData:
                            case ActionInterface.retrivedLGData:
                            case ActionInterface.refactoring:
                                AfficherTxtBloc(MSG.GetWord("blocRetrieveData"), 1, true);
                                return;
                            case ActionInterface.loadingModule:
                                AfficherTxtBloc(MSG.GetWord("blocLoadData"), 1, true);
                                return;
                            case ActionInterface.devirtualizing:
                                AfficherTxtBloc(MSG.GetWord("blocRetrieveDevirtCodes"), 1, true);
                                return;
                            case ActionInterface.reOvervirtualizing:
                                AfficherTxtBloc(MSG.GetWord("blocSpeedUpOvervRecompiling"), 1, true);
                                return;
                            case ActionInterface.newCyberscan:
                                AfficherTxtBloc(MSG.GetWord("blocEnterCodeLyoko"), 1, true);
                                return;
                            case ActionInterface.decryptWall:
                                AfficherTxtBloc(MSG.GetWord("blocDecypherDiary"), 1, true);
                                return;
                        }

                        if (lg.dnaProtocols.GetState() == DnaModes.ready)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocExchangeDNA"), 1, true);
                            return;
                        }

                        // Also blocks when this character is the current user of the self-OS
                        // Carthage or Tower data interface, even if no interface action is set on
                        // the profile.
                        if (lg.GetGuide(true) == ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.self, false).currentUser)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocUtiliseInterface"), 1, true);
                            return;
                        }

                        if (lg.GetGuide(true) == ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.self, false).currentUser)
                        {
                            AfficherTxtBloc(MSG.GetWord("blocUtiliseInterface"), 1, true);
                            return;
                        }

                        // Every path of this branch returns. Confusion only applies in normal DNA
                        // mode with a battle guide present. A character waiting for its turn comes
                        // next. Then the battle guide's blocageATT picks the message, with plain
                        // fighting as the fallback. Without a battle guide the bloc is simply
                        // hidden.
                        if (guideCible.battleProfile.inBattle || guideCibleOrVehicle.battleProfile.inBattle)
                        {
                            if (lg.dnaProtocols.GetState() == DnaModes.normal && guideCible.GetBattleGuide() != null &&
                                guideCible.GetBattleGuide().battleEffects[BattleEffect.confusion] > 0)
                            {
                                AfficherTxtBloc(MSG.GetWord("blocConfusion"), 0, false);
                                return;
                            }

                            if (guideCible.battleProfile.attendsBattleTurn)
                            {
                                AfficherTxtBloc(MSG.GetWord("attenteTour"), 0, false);
                                return;
                            }

                            if (guideCible.GetBattleGuide() != null)
                            {
                                switch (guideCible.GetBattleGuide().blocageATT)
                                {
                                    default:
                                        AfficherTxtBloc(MSG.GetWord("fighting"), 0, false);
                                        break;
                                    case BlocageType.supersmoke:
                                        AfficherTxtBloc(MSG.GetWord("blocSupersmoke"), 0, false);
                                        break;
                                    case BlocageType.prisoner:
                                        AfficherTxtBloc(MSG.GetWord("blocCaptured"), 0, false);
                                        break;
                                    case BlocageType.newIceProof:
                                    case BlocageType.oldIceProof:
                                        AfficherTxtBloc(MSG.GetWord("blocGel"), 0, false);
                                        break;
                                }
                            }
                            else
                            {
                                bloc.gameObject.SetActive(false);
                            }

                            return;
                        }

                        // Passengers who are neither in battle nor waiting a turn see the vehicle
                        // name and the first entry of its build's user list as driver. Otherwise
                        // the chain continues.
                        if (guideCible.vehicleProfile.IsPassenger() || guideCibleOrVehicle.vehicleProfile.IsPassenger())
                        {
                            if (!guideCible.battleProfile.inBattle && !guideCible.battleProfile.attendsBattleTurn)
                            {
                                AfficherTxtBloc(MSG.GetWord("blocPassagerSur") + VarG.twoPoints +
                                                guideCible.vehicleProfile.current.nom + "\n -" +
                                                MSG.GetWord("blocConduitPar") + " " +
                                                guideCible.vehicleProfile.build.utilisateurListe[0], 1, false);
                                return;
                            }
                        }

                        // Only applies to the character held in VarG.aelita, and only while the
                        // VirtualCom program is open.
                        if (lg == VarG.aelita && ProgramsF.GetA_SC<PrgVirtualCom>(false).IsOpen(false))
                        {
                            AfficherTxtBloc(MSG.GetSentence("blocVirtualComInProgress"), 0, false);
                            return;
                        }

                        // When the objectif being followed is another guide and it is in a tower
                        // or skid pod, the secondary menu is forced to actions before the message
                        // is shown, so AfficherTxtBloc keeps it open.
                        if (guideCibleOrVehicle.objectif != null && guideCibleOrVehicle.objectif.elementType == ElementTypes.guide)
                        {
                            if (guideCibleOrVehicle.inTour || guideCibleOrVehicle.lgTransition == LgTransitions.inSkidPod)
                            {
                                secondaryMenu = SecondaryMenu.actions;
                                AfficherTxtBloc(MSG.GetSentence("noActionOnFollowHere"), 1, true);
                                return;
                            }
                        }

                        // Same rule as the previous test, for the cocoon and overdrive cases.
                        if (guideCibleOrVehicle.objectif != null && guideCibleOrVehicle.objectif.elementType == ElementTypes.guide)
                        {
                            if (guideCibleOrVehicle.inCocoon || guideCibleOrVehicle.lgTransition == LgTransitions.inOverdrive)
                            {
                                secondaryMenu = SecondaryMenu.actions;
                                AfficherTxtBloc(MSG.GetSentence("noActionOnFollowHere"), 1, true);
                                return;
                            }
                        }

                        // The maze menu is shown only in the Carthage hall, with a usable maze,
                        // outside battle, and while no secondary menu has been chosen.
                        if (guideCible.territoire == VarG.carthage && guideCible.territoire.GetMaze().statusM != MazeStatus.review && guideCible.territoire.GetMaze().statusM != MazeStatus.emeraudeMur && guideCible.carthageProfile.cPos == CarthagePos.hall && !guideCible.battleProfile.inBattle && secondaryMenu == SecondaryMenu.none)
                        {
                            ShowCarthageBloc();
                            return;
                        }

                        // Runs only when a bloc was showing, so the menus are restored once when a
                        // block ends instead of on every update. Tower or cocoon leads to the
                        // secondary menu, defaulting to actions; anywhere else leads to the
                        // principal menu.
                        if (bloc.gameObject.activeSelf)
                        {
                            if (guideCibleOrVehicle.inTour || guideCibleOrVehicle.inCocoon)
                            {
                                menuPrincipal.Hide(true);
                                if (secondaryMenu == SecondaryMenu.none)
                                {
                                    secondaryMenu = SecondaryMenu.actions;
                                }

                                menuSecondaire.Show(true, secondaryMenu);
                            }
                            else
                            {
                                menuSecondaire.Hide(true);
                                menuPrincipal.Show(true, SecondaryMenu.none);
                            }

                            DebugLogList.LogComCard($"{guideCibleOrVehicle.nom} bloc desafficher");
                            bloc.gameObject.SetActive(false);
                        }

                        break;

                    // Any other control status: an unconscious character shows its conscience
                    // message, every other case shows the temporary-control message.
                    default: //Cracks, Méta, Chut, ...

                        if (lg.IsUnconscious())
                        {
                            AfficherTxtBloc(lg.conscienceProfile.GetComCardMsg(), 0, false);
                            return;
                        }

                        AfficherTxtBloc(MSG.GetWord("blocXanaControlTemp"), 0, false);

                        break;

                    case XanaControlStatus.indefinite:
                        AfficherTxtBloc(MSG.GetWord("blocXanaControl"), 0, false);
                        break;
                }
            }

            // Shared display step for every blocking message. It releases the maze arrow, writes
            // the text, restores symbol and gauges, and lays out and shows the bloc. The principal
            // menu is hidden unless the character is a passenger or in battle. With
            // keepMenuSecondaire true and no menu chosen, the secondary menu is reopened at
            // actions; an already chosen menu is left untouched. With false, both secondary menus
            // are hidden.
            void AfficherTxtBloc(string untranslatedTxt, int reducedLevel, bool keepMenuSecondaire)
            {
                MazeActionExit();

                blocTXT.text = untranslatedTxt;
                HideDescription();

                // Layout by level. Level 1 puts the bloc at (-181, -61), 209.7 by 143. Level 2
                // puts it at (-181, -105), 54.4 high. Any other value gives the full layout at
                // (-181, -46), 172 high. Levels 1 and 0 skip the write when the y position already
                // matches.
                if (reducedLevel == 1)
                {
                    if (bloc.localPosition.y != -61)
                    {
                        bloc.localPosition = new Vector2(-181, -61);
                        bloc.sizeDelta = new Vector2(209.7f, 143);
                    }
                }
                else if (reducedLevel == 2)
                {
                    bloc.localPosition = new Vector2(-181, -105);
                    bloc.sizeDelta = new Vector2(209.7f, 54.4f);
                }
                else
                {
                    if (bloc.localPosition.y != -46)
                    {
                        bloc.localPosition = new Vector2(-181, -46);
                        bloc.sizeDelta = new Vector2(209.7f, 172);
                    }
                }

                if (!bloc.gameObject.activeSelf)
                {
                    bloc.gameObject.SetActive(true);
                }

                if (!guideCible.vehicleProfile.IsPassenger() && !guideCible.battleProfile.inBattle)
                {
                    menuPrincipal.Hide(true);
                }

                if (keepMenuSecondaire)
                {
                    if (secondaryMenu == SecondaryMenu.none)
                    {
                        menuSecondaire.Hide(true);
                        menuSecondaire.Show(true, SecondaryMenu.actions);
                    }
                }
                else
                {
                    menuSecondaire.Hide(true);
                    menuSecondaireD.Hide(true);
                }
            }

            // A running fall timer shows the alert icon with its animator at speed 8. Otherwise
            // the icon follows the vehicle build (overbike, overboard or overwing, else audio) at
            // speed 1.
            void UpdateSymbol()
            {
                //Symbole
                if (guideCible.T_Chute.IsRunning())
                {
                    symbole.GetComponentInChildren<Image>(true).sprite = GameSceneData.instance.comCardIcon_alert;
                    symbole.GetComponent<Animator>().speed = 8;
                }
                else
                {
                    if (guideCible.vehicleProfile.build == VarG.overbike)
                    {
                        symbole.GetComponentInChildren<Image>(true).sprite =
                            GameSceneData.instance.comCardIcon_overbike;
                    }
                    else if (guideCible.vehicleProfile.build == VarG.overboard)
                    {
                        symbole.GetComponentInChildren<Image>(true).sprite =
                            GameSceneData.instance.comCardIcon_overboard;
                    }
                    else if (guideCible.vehicleProfile.build == VarG.overwing)
                    {
                        symbole.GetComponentInChildren<Image>(true).sprite =
                            GameSceneData.instance.comCardIcon_overwing;
                    }
                    else
                    {
                        symbole.GetComponentInChildren<Image>(true).sprite =
                            GameSceneData.instance.comCardIcon_audio;
                    }

                    symbole.GetComponent<Animator>().speed = 1;
                }
            }

            // Gauges
            if (guideCible != null && guideCible.lgType == LgTypes.normal)
            {
                // In battle with a battle guide, the gauges take that guide's blocageATT.
                // Otherwise they take blackCloud when unconscious, or none.
                if (guideCible.battleProfile.inBattle && guideCible.GetBattleGuide() != null)
                {
                    carteanim.MAJ_modificateur(guideCible.GetBattleGuide().blocageATT);
                }
                else
                {
                    if (LyokoGuerrier.GetByName(guideCible.nom).IsUnconscious())
                    {
                        carteanim.MAJ_modificateur(BlocageType.blackCloud);
                    }
                    else
                    {
                        carteanim.MAJ_modificateur(BlocageType.none);
                    }
                }

                // Symbol and content run after the gauge modifier, so UpdateBlocContent may still
                // replace that modifier.
                UpdateSymbol();
                UpdateBlocContent();
            }
        }

        /// <summary>
        /// Only closes the maze menu; the bloc and the other menus are left as they are.
        /// </summary>
        private void HideCarthageBloc()
        {
            if (menuMaze.gameObject.activeSelf)
            {
                menuMaze.Hide(true);
            }
        }

        /// <summary>
        /// The bloc is hidden on every call. The early return stops the other menus from being
        /// hidden and the maze menu from being shown again on each update while it is already open.
        /// </summary>
        private void ShowCarthageBloc()
        {
            bloc.gameObject.SetActive(false);
            if (menuMaze.gameObject.activeSelf)
            {
                return;
            }

            HideDescription();
            menuSecondaire.Hide(true);
            menuSecondaireD.Hide(true);
            menuPrincipal.Hide(true);
            menuMaze.Show(true, SecondaryMenu.none);
        }

        /// <summary>
        /// The trailing parameters default to a disabled tooltip, empty content and ReadmeCat.NONE,
        /// so a call with only a word and a colour also clears any earlier tooltip.
        /// </summary>
        public void SetDeadlyDevirtInfo(string _word, Color32 _newColor, bool _enableTooltip = false, string _content = "", ReadmeCat _readmeCat = ReadmeCat.NONE)
        {
            deadlyTXT.text = _word;
            deadlyTXT.color = _newColor;
            deadlyTooltip.enabled = _enableTooltip;
            deadlyTooltip.content = _content;
            deadlyTooltip.readmeCat = _readmeCat;
        }
    }
}

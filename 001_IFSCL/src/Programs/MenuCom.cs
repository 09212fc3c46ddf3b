/*
 * Builds and animates one button menu of a command card (PrgComCard) for the guide that card
 * controls. Initialisation binds every child BtnCom to the card. Show opens the panel and calls
 * TextUpdate, which picks a filler from typeM and the card's secondaryMenu; each filler writes
 * buttons from index 0 upward and returns the next free index, so the leftover buttons can be
 * cleared. Hide closes the panel and blanks every button. acc.graph.secondaryMenu is shared state:
 * Show and Hide write it, while the mouse handlers and the fillers read it. Initialisation must
 * run first, and TextUpdate does nothing while the object is inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

using UnityEngine.UI;
using IFSCL.VirtualWorld;
using DG.Tweening;
using static IFSCL.Camps;
using IFSCL.Skid;
using EvdevoTools;
using IFSCL.Database;

namespace IFSCL.Programs
{
    /// <summary>
    /// Each instance's typeM decides which layout TextUpdate builds: principal, maze, or one of the
    /// two secondary kinds. The instance cannot work until Initialisation has given it its card and
    /// buttons.
    /// </summary>
    public class MenuCom : MonoBehaviour
    {
        //private
        BtnCom[] btnArray;
        /// <summary>
        /// The interactable and blocksRaycasts flags of this CanvasGroup gate input. They stay off
        /// from Initialisation until Show finishes opening, and Hide clears them again before it
        /// closes.
        /// </summary>
        CanvasGroup cg;


        //pub
        public TypeMenu typeM;
        /// <summary>
        /// These are the two ends of the slide animation. baseCRD is where the panel sits while
        /// closed and moveCRD is where it rests when open. Initialisation sets both, and
        /// HideInInspector keeps the public values out of the inspector.
        /// </summary>
        [HideInInspector] public Vector2 baseCRD, moveCRD;

        /// <summary>
        /// The owning card, which gives access to the guide (acc.guide, acc.guideOrV) and to
        /// acc.graph.secondaryMenu. It stays null until Initialisation, so every other member
        /// depends on that call having run.
        /// </summary>
        PrgComCard acc;

        //INIT
        public void Initialisation(PrgComCard ACC)
        {
            // The true argument also collects buttons on inactive children, which matters because
            // menus keep unused buttons deactivated. Array order, and so each button's index,
            // follows the hierarchy order.
            btnArray = GetComponentsInChildren<BtnCom>(true);
            cg = GetComponent<CanvasGroup>();
            // The menu starts non-interactive. Input comes back only through Show, either directly
            // or through SetInteractable after the open tween.
            cg.interactable = false;
            cg.blocksRaycasts = false;
            acc = ACC;

            // Each button is reset to a blank, actionless state and told its position, so a button
            // can be matched to its slot. For example, the third child found gets index 2.
            int i = 0;
            foreach (BtnCom b in btnArray)
            {
                b.Init(acc, typeM, "", false, false, TypeButtonAction.none);
                b.index = i;
                i++;
            }

            // Principal and maze menus rest closed on the left (x = -210) and the other menu types
            // on the right (x = 209). All of them open at the origin, so the open tween slides 210
            // or 209 units.
            if (typeM == TypeMenu.principal || typeM == TypeMenu.maze)
            {
                baseCRD = new Vector2(-210, 0);
            }
            else
            {
                baseCRD = new Vector2(209, 0);
            }
            moveCRD = new Vector2(0, 0);
        }


        /// <summary>
        /// Clicking the menu while a secondary menu is unfolded folds it up again. This does not
        /// happen while the guide is in a tower or a cocoon, where the secondary menu stays open.
        /// </summary>
        public void OnMouseUp()
        {
            //reclic deplie pour replie menu secondaire
            if (acc.graph.secondaryMenu != SecondaryMenu.none && !acc.guideOrV.inTour && !acc.guideOrV.inCocoon)
            {
                acc.QuitMenuSecondaire();
            }
        }
        /// <summary>
        /// Pointer exit folds the menu the same way, but more cases keep it open: the guide holding
        /// a pod, being in a tower or a cocoon, or acc.guide being the current user of the Carthage
        /// or the tower data interface.
        /// </summary>
        public void OnMouseExit()
        {
            //deplie pour replie menu secondaire au mouseExit
            if (acc.graph.secondaryMenu != SecondaryMenu.none && !acc.guideOrV.skidPodProfile.HasCurrentPod() && !acc.guideOrV.inTour && !acc.guideOrV.inCocoon
                && (acc.guide != ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.GUIDE, false).currentUser && acc.guide != ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.GUIDE, false).currentUser))
            {
                acc.QuitMenuSecondaire();
            }
        }

        /// <summary>
        /// Rewrites the label and action of every button for the card's current situation. Early
        /// checks come first: nothing happens while inactive, without a named guide, or in battle
        /// outside the guide's turn. Pod and blockade states collapse the menu to a single button.
        /// Only otherwise does TextUpdateConfirmed dispatch on typeM.
        /// </summary>
        public void TextUpdate()
        {


            //updating button texts
            void TextUpdateConfirmed()
            {
                // The three tests are independent, but typeM holds one value and they test
                // distinct values, so at most one layout runs. secondaire and secondaireD share
                // TextUpdateSecondaire, which tells them apart itself.
                if (typeM == TypeMenu.maze)
                {
                    TextUpdateMaze();
                }
                if (typeM == TypeMenu.secondaire || typeM == TypeMenu.secondaireD)
                {
                    TextUpdateSecondaire();
                }
                if (typeM == TypeMenu.principal)
                {
                    TextUpdatePrincipal();
                }
            }


            void TextUpdateMaze()
            {
                // The maze layout writes slot 1, so a panel with fewer than two buttons throws
                // here with a message instead of reaching GetBtnArray with an index past the end.
                if (btnArray.Length < 2) throw new System.Exception("missing btnCom for LW being in maze");

                // Only slot 1 is rewritten, and its label comes from the enum name retourJeu_tp
                // through MSG.GetWord. Slot 0 keeps whatever it already holds.
                AddBtn_Type_AtIndex(TypeButtonAction.retourJeu_tp, 1);
            }

            // Builds a secondary menu. a starts at 0 and becomes the count of filled slots from
            // whichever filler matches acc.graph.secondaryMenu. CompleteEmptyButtons then blanks
            // and hides everything from a onward. A secondaryMenu value that no branch handles
            // leaves a at 0, so all buttons are hidden.
            void TextUpdateSecondaire()
            {
                int a = 0;

                //pods menu
                if (acc.graph.secondaryMenu == SecondaryMenu.podsMenu)
                {
                    a = AddEntries_Pods();
                }

                //guides lists
                if (acc.graph.secondaryMenu == SecondaryMenu.lyokowarriors || acc.graph.secondaryMenu == SecondaryMenu.monsters || acc.graph.secondaryMenu == SecondaryMenu.overvehicules)
                {
                    a = AddEntries_LW_Monsters_Overv();
                }

                //actions
                if (acc.graph.secondaryMenu == SecondaryMenu.actions)
                {
                    a = AddEntries_Actions();
                }

                //go to menu
                if (typeM == TypeMenu.secondaireD && acc.graph.secondaryMenu == SecondaryMenu.none)
                {
                    if (acc.guideOrV.GetTerritoire() == VarG.carthage)
                    {
                        // In Carthage at the turbo or maze position while the maze is not open,
                        // the destination list is empty. Every button is hidden, and the method
                        // returns before any entry is added.
                        if (acc.guideOrV.territoire.GetMaze().statusM != MazeStatus.open
                        && (acc.guideOrV.carthageProfile.cPos == CarthagePos.turbo || acc.guideOrV.carthageProfile.cPos == CarthagePos.maze))
                        {
                            CompleteEmptyButtons(a);
                            return;
                        }
                        // Carthage gets its fixed list of places, and any other territory lists
                        // its emplacements by index. Both fillers return btnArray.Length, so the
                        // CompleteEmptyButtons call below then has nothing left to clear.
                        a = AddEntries_Carthage();
                    }
                    else
                    {
                        a = AddEntries_Emplacements();
                    }
                }

                CompleteEmptyButtons(a);
            }

            // Builds the main menu. A passenger, or a driver whose rvoController has no gravity,
            // sees one exit button. Otherwise slots are filled in a fixed order: emplacements,
            // follow LW, follow monsters, follow overvehicles when installed, actions, then pods
            // when CanShowPodsMenu allows. The remaining slots are blanked.
            void TextUpdatePrincipal()
            {

                // Every branch below writes slot 0, so an empty array is logged and thrown on
                // before any access.
                if (btnArray.Length == 0)
                {
                    Debug.LogError("missing btnCom in list");
                    throw new System.Exception("missing btnCom in list");
                }

                int i;
                if (acc.guide.vehicleProfile.IsPassenger())
                {
                    // For a passenger, slot 0 gets out of the current vehicle, labelled with the
                    // "descendre" word plus the vehicle's translated name. All other buttons are
                    // deactivated.
                    GetBtnArray(0).Init(acc, typeM, MSG.GetWord("descendre") + " " + acc.guide.vehicleProfile.current.nomTraduit, false, false, TypeButtonAction.descendre_veh);
                    for (i = 1; i < btnArray.Length; i++)
                    {
                        if (GetBtnArray(i) == null)
                        {
                            Debug.LogError("textUpdate error: btnArray undefined " + acc.guide.nom);
                        }
                        if (GetBtnArray(i).gameObject.activeSelf)
                        {
                            GetBtnArray(i).gameObject.SetActive(false);
                        }
                    }
                    return;
                }
                else if (acc.guide.vehicleProfile.IsDriver() && !acc.guideOrV.rvoController.HasGravity())
                {
                    // A driver whose rvoController reports no gravity gets only the backUpVehicle
                    // action, labelled from its enum name.
                    GetBtnArray(0).Init(acc, typeM, MSG.GetWord(TypeButtonAction.backUpVehicle.ToString()), false, false, TypeButtonAction.backUpVehicle);
                    RemoveAllOtherButtons();
                    return;
                }

                int a = 0;
                // Each AddBtn_ helper writes slot a and returns the next index. Typical trace with
                // overvehicles installed: emplacements at 0, LW at 1, monsters at 2, overvehicles
                // at 3, actions at 4, and pods at 5 when allowed. Without overvehicles, every
                // entry after monsters moves down by one.
                a = AddBtn_Emplacements_ClassicAndCarthage(a);

                // The follow buttons appear unless the guide is at the turbo position with the
                // maze not open. That is the same state in which
                // AddBtn_Emplacements_ClassicAndCarthage offers entering the labyrinth.
                if (acc.guideOrV.carthageProfile.cPos != CarthagePos.turbo || acc.guideOrV.territoire.GetMaze().statusM == MazeStatus.open)
                {
                    a = AddBtn_FollowLG(a);
                    a = AddBtn_FollowMonsters(a);
                    a = AddBtn_FollowOverv(a);
                }
                else
                {
                    // In that state two slots are deactivated and skipped instead of filled.
                    // Actions then lands at index 3, the same slot it takes when overvehicles are
                    // not installed.
                    if (GetBtnArray(a).gameObject.activeSelf)
                    {
                        GetBtnArray(a).gameObject.SetActive(false);
                    }
                    a += 1;
                    if (GetBtnArray(a).gameObject.activeSelf)
                    {
                        GetBtnArray(a).gameObject.SetActive(false);
                    }
                    a += 1;

                }


                a = AddBtn_Actions(a);

                if (CanShowPodsMenu())
                {
                    a = AddBtn_Pods(a);
                }

                // Leftover slots get no action and an empty name. Unlike in CompleteEmptyButtons,
                // they are not deactivated here.
                while (a < btnArray.Length)
                {
                    GetBtnArray(a).SetActionType(TypeButtonAction.none);
                    GetBtnArray(a).SetName("", false);
                    a += 1;
                }
            }


            //CHECKS 
            if (!isActiveAndEnabled) return;
            // An inactive menu, no guide, or a guide with an empty name leaves the buttons as they
            // are.
            if (acc.guide == null || acc.guide.nom == "") return;
            // During a battle the menu is rebuilt only while the guide is waiting for its turn;
            // otherwise the previous content stays.
            if (acc.guide.battleProfile.inBattle && !acc.guide.battleProfile.attendsBattleTurn) return;
            // Being out of the pod in Carthage while still holding a pod reduces the menu to one
            // exitPod button, whatever typeM is. The other buttons are only deactivated, not
            // reset.
            if (acc.guideOrV.carthageProfile.cPos == CarthagePos.outDoseOfPod && acc.guideOrV.skidPodProfile.HasCurrentPod())
            {
                GetBtnArray(0).Init(acc, typeM, MSG.GetWord("exitPod"), false, false, TypeButtonAction.exitPod);
                RemoveAllOtherButtons();
                return;
            }

            // Outside Carthage, holding a pod is enough for the same single exitPod button. Inside
            // Carthage the position must also be outDoseOfPod, as checked above.
            if (acc.guideOrV.GetTerritoire() != VarG.carthage)
            {
                if (acc.guideOrV.skidPodProfile.HasCurrentPod())
                {
                    GetBtnArray(0).Init(acc, typeM, MSG.GetWord("exitPod"), false, false, TypeButtonAction.exitPod);
                    RemoveAllOtherButtons();
                    return;
                }
            }

            // A blocking guide sees only a cancel button, labelled with the "abandon" word and
            // carrying cancelAsCarthageReplika.
            if (acc.guideOrV.blockadeProfile.IsBlocking())
            {
                GetBtnArray(0).Init(acc, typeM, MSG.GetWord("abandon"), false, false, TypeButtonAction.cancelAsCarthageReplika);
                RemoveAllOtherButtons();
                return;
            }



            TextUpdateConfirmed();
        }

        /// <summary>
        /// Blanks and hides every button from index a to the end. When a equals btnArray.Length
        /// nothing changes; when a is 0 the whole menu is emptied.
        /// </summary>
        void CompleteEmptyButtons(int a)
        {
            for (int i = a; i < btnArray.Length; i++)
            {
                GetBtnArray(i).buttonAction = TypeButtonAction.none;
                GetBtnArray(i).SetName("", false);
                GetBtnArray(i).gameObject.SetActive(false);
            }
            return;
        }

        /// <summary>
        /// Decides whether the main menu gets a pods entry. In Carthage, the guide must stand at a
        /// pod entrance while Skidbladnir.instance counts as docked to the garage. Elsewhere, the
        /// guide must be near a tower, the Skidbladnir must be docked to a tower, and its guide's
        /// UnivIDAccessibleTower must equal this guide's.
        /// </summary>
        bool CanShowPodsMenu()
        {
            if (acc.guideOrV.GetTerritoire() == VarG.carthage)
            {
                return acc.guideOrV.skidPodProfile.IsAtPodEntrance() && Skidbladnir.instance.IsKindaDockedToGarage();
            }
            else
            {
                return acc.guideOrV.towerProfile.HasProximity() && Skidbladnir.instance.IsDockedToTower() && Skidbladnir.instance.GetGuide().UnivIDAccessibleTower == acc.guideOrV.UnivIDAccessibleTower;
            }
        }

        /// <summary>
        /// Deactivates every button except slot 0, which callers have just set up. Names and
        /// actions of the hidden buttons are left unchanged.
        /// </summary>
        void RemoveAllOtherButtons()
        {
            for (int i = 1; i < btnArray.Length; i++)
            {
                if (GetBtnArray(i).gameObject.activeSelf)
                {
                    GetBtnArray(i).gameObject.SetActive(false);
                }
            }
        }


        /// <summary>
        /// This is the index accessor used by all fillers. For an index at or past the end, or an
        /// empty slot, it logs an error and returns null instead of the button.
        /// </summary>
        public BtnCom GetBtnArray(int _a)
        {
            if (_a >= btnArray.Length)
            {
                Debug.LogError("ERROR btnArray.Length < _a ! - still trying to find the origin");
                return null;
            }
            if (btnArray[_a] == null)
            {
                Debug.LogError("ERROR btnArray[_a] == null ! - still trying to find the origin");
                return null;
            }
            return btnArray[_a];
        }


        /// <summary>
        /// Lists the territory's emplacements so that button i stands for emplacement i, keeping
        /// indexes aligned with listeEmplacements. Energy cores keep their slot but are hidden: a
        /// list of TOUR, ENERGYCORE, arena gives a tower button at 0, a hidden button at 1 and the
        /// arena at 2. Buttons past the list's end are untouched, and the method always returns
        /// btnArray.Length.
        /// </summary>
        int AddEntries_Emplacements()
        {
            int a = 0;
            while (a < btnArray.Length)
            {
                if (a < acc.guideOrV.GetTerritoire().listeEmplacements.Count)
                {
                    if (acc.guideOrV.GetTerritoire().listeEmplacements[a].elementType == ElementTypes.ENERGYCORE)
                    {
                        GetBtnArray(a).gameObject.SetActive(false);
                    }
                    else
                    {
                        GetBtnArray(a).SetActionType(TypeButtonAction.earthInfoAddOnActionning);
                        if (!GetBtnArray(a).gameObject.activeSelf)
                        {
                            GetBtnArray(a).gameObject.SetActive(true);
                        }
                        GetBtnArray(a).SetName(acc.guideOrV.GetTerritoire().listeEmplacements[a].nomTraduit, false);

                        // A tower also shows its activation on the button's gauge, passing
                        // t.fow.IsFowEnabled(), and turns grey when destroyed. Other emplacements
                        // just refresh their text colour.
                        if (acc.guideOrV.GetTerritoire().listeEmplacements[a].elementType == ElementTypes.TOUR)
                        {
                            Tour t = acc.guideOrV.GetTerritoire().listeEmplacements[a].GetComponent<Tour>();
                            GetBtnArray(a).SetColorGauge_ByActivation(t.activation, t.fow.IsFowEnabled());
                            GetBtnArray(a).SetGrey(t.status == VirtualBuildStatus.destroyed);
                        }
                        else
                        {
                            GetBtnArray(a).UpdateTxtColor();
                        }
                    }

                }

                a += 1;
            }
            return a;
        }


        int AddEntries_LW_Monsters_Overv()
        {
            // Builds the guide list for the chosen sub-menu. The overvehicle query passes
            // acc.guideOrV where the LW and monster queries pass acc.guide. The result is then
            // narrowed to guides hidden by neither FOW nor CHIP and neither destroyed nor hacked.
            // Buttons follow list order: when the list is shorter than the array, the extra
            // buttons are left for CompleteEmptyButtons; when it is longer, the surplus guides get
            // no button.
            List<LyokoGuide> listA;
            // setting listA depending on the thing chosen by the player, LW or Monster or Overv
            if (acc.graph.secondaryMenu == SecondaryMenu.lyokowarriors)
                listA = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.LW, acc.guide, true, Camp.wild, -1, -1);
            else if (acc.graph.secondaryMenu == SecondaryMenu.monsters)
                listA = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.MONSTER, acc.guide, true, Camp.wild, -1, -1);
            else
                listA = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(acc.guideOrV.GetTerritoire(), LgTypes.OVERV, acc.guideOrV, true, Camp.wild, -1, -1);

            // killing ur asses
            listA = listA.Where(item => item.hiddenByFOW == false
            && item.hiddenByCHIP == false
            && item.status != VirtualBuildStatus.destroyed
            && item.status != VirtualBuildStatus.hacked).ToList<LyokoGuide>();
            // updating the buttons
            for (int i = 0; i < btnArray.Length; i++)
            {
                if (GetBtnArray(i) == null)
                {
                    Debug.LogError("textUpdate error: btnArray undefined " + acc.guide.nom);
                }
                if (i < listA.Count)
                {
                    GetBtnArray(i).SetActionType(TypeButtonAction.earthInfoAddOnActionning);

                    if (!GetBtnArray(i).gameObject.activeSelf)
                    {
                        GetBtnArray(i).gameObject.SetActive(true);
                    }

                    bool grey = false;
                    // Greying applies only in Carthage and compares positions. A guide held in
                    // nestedIN is judged by that container. surface, onSouthLevel and
                    // interior_bridge form one group, and a target on the other side of that group
                    // from acc.guideOrV is greyed. For example, a viewer on the surface with a
                    // target in the maze gives grey; both on the surface does not.
                    if (acc.guideOrV.GetTerritoire() == VarG.carthage)
                    {
                        LyokoGuide lgToCheck = listA[i];
                        if (listA[i].nestedIN != null) lgToCheck = listA[i].nestedIN;

                        // Before the group rule, three cases grey outright. The first is both on
                        // interior_bridge while acc.guide has a current vehicle. The second is
                        // both in the maze. The third is a target in the pods or in a
                        // BLOCKED_IN_PODS or TRANSFORMING_IN_PODS transition.
                        if (acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge && acc.guide.vehicleProfile.current != null && lgToCheck.carthageProfile.cPos == CarthagePos.interior_bridge)
                            grey = true;
                        else if (lgToCheck.carthageProfile.cPos == CarthagePos.maze && acc.guideOrV.carthageProfile.cPos == CarthagePos.maze)
                            grey = true;
                        else if (lgToCheck.carthageProfile.cPos == CarthagePos.pods || lgToCheck.lgTransition == LgTransitions.BLOCKED_IN_PODS || lgToCheck.lgTransition == LgTransitions.TRANSFORMING_IN_PODS)
                            grey = true;
                        else if (acc.guideOrV.carthageProfile.cPos != CarthagePos.surface && acc.guideOrV.carthageProfile.cPos != CarthagePos.onSouthLevel && acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge)
                        {
                            if (lgToCheck.carthageProfile.cPos == CarthagePos.surface || lgToCheck.carthageProfile.cPos == CarthagePos.onSouthLevel || lgToCheck.carthageProfile.cPos == CarthagePos.interior_bridge)
                                grey = true;
                        }
                        else if (lgToCheck.carthageProfile.cPos != CarthagePos.surface && lgToCheck.carthageProfile.cPos != CarthagePos.onSouthLevel && lgToCheck.carthageProfile.cPos != CarthagePos.interior_bridge)
                        {
                            grey = true;
                        }
                    }
                    // The same grey flag goes both to SetName and to SetGrey.
                    GetBtnArray(i).SetName(listA[i].nomTraduit, false, grey);
                    GetBtnArray(i).SetGrey(grey);
                }
            }
            // Returns the filtered count even when it exceeds the number of buttons, in which case
            // the caller has nothing left to hide.
            return listA.Count;
        }

        /// <summary>
        /// Writes the first main-menu slot and returns a + 1. The exception is a guide with a
        /// CarthagePos while outside Carthage: that state is reported through MSG.AffCriticalInfo
        /// and a comes back unchanged, so the follow buttons start at slot a.
        /// </summary>
        int AddBtn_Emplacements_ClassicAndCarthage(int a)
        {
            if (acc.guideOrV.carthageProfile.cPos != CarthagePos.none && acc.guideOrV.GetTerritoire() != VarG.carthage)
            {
                MSG.AffCriticalInfo("" + acc.guideOrV.nomTraduit + " has CarthagePos = " + acc.guideOrV.carthageProfile.cPos + " whereas not in Carthage");
                return a;
            }

            // At the turbo with the maze not open, the slot becomes an entry into the labyrinth.
            // It is greyed while the maze is still opening, while the territory is not repaired,
            // or while the ACID story constant is on.
            if (acc.guideOrV.carthageProfile.cPos == CarthagePos.turbo && acc.guideOrV.territoire.GetMaze().statusM != MazeStatus.open)
            {
                GetBtnArray(a).SetActionType(TypeButtonAction.getIntoLabyrinthe);
                GetBtnArray(a).SetName(MSG.GetWord("entrerL"), false);
                GetBtnArray(a).SetGrey(acc.guideOrV.GetTerritoire().GetMaze().statusM == MazeStatus.opening || acc.guideOrV.GetTerritoire().GetStatus() != VirtualBuildStatus.repaired || StoryConstantREF.GetByEnum(StoryConstantType.ACID).IsOn());
            }
            else
            {
                // Otherwise the slot opens the emplacements list. Its label is the current
                // objective's name when that objective is a tower, the main timer, or one of the
                // listed emplacement, bridge, standalone or blockade types. Any other objective,
                // or none, gives the generic "emplacements" word.
                GetBtnArray(a).SetActionType(TypeButtonAction.emplacements);
                // is selected thing has a gameobject,  that has othe thing intereseting
                if (acc.guideOrV.objectif != null)
                {
                    switch (acc.guideOrV.objectif.elementType)
                    {
                        case ElementTypes.TOUR:
                            bool grey = false;
                            // In Carthage on interior_bridge or the surface, the tower's name is
                            // passed with the grey argument set.
                            if (acc.guideOrV.GetTerritoire() == VarG.carthage && (acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge || acc.guideOrV.carthageProfile.cPos == CarthagePos.surface)) grey = true;
                            GetBtnArray(a).SetName(acc.guideOrV.objectif.nomTraduit, true, grey);
                            break;

                        case ElementTypes.MAIN_TIMER:
                            // With PYYC_ACTIVATION on, a main-timer objective gives an empty label
                            // with the grey argument true.
                            if (Database.StoryConstantList.GetREF(StoryConstantType.PYYC_ACTIVATION).IsOn())
                            {
                                GetBtnArray(a).SetName("", false, true);
                            }
                            else
                            {
                                GetBtnArray(a).SetName(acc.guideOrV.objectif.nomTraduit, true);
                            }
                            break;

                        case ElementTypes.EMPLACEMENTS_TEMPESTEUR:
                        case ElementTypes.EMPLACEMENTS_SUMMONER:
                        case ElementTypes.EMPLACEMENTS_V_GARE:
                        case ElementTypes.EMPLACEMENTS_AERO:
                        case ElementTypes.EMPLACEMENTS_HYDRO:
                        case ElementTypes.EMPLACEMENTS_MYST:
                        case ElementTypes.PONT_HYDRO:
                        case ElementTypes.PONT_AERO:
                        case ElementTypes.PONT_MYST:
                        case ElementTypes.PONT_TEMPESTEUR:
                        case ElementTypes.PONT_SUMMONER:
                        case ElementTypes.PONT_V_GARE:
                        case ElementTypes.PONT_ULTIMATE:
                        case ElementTypes.EMPLACEMENTS_ULTIMATE:
                        case ElementTypes.ATTEE_STANDALONE:
                        case ElementTypes.BLOCKADE:

                            GetBtnArray(a).SetName(acc.guideOrV.objectif.nomTraduit, true);
                            break;



                        default:
                            GetBtnArray(a).SetName(MSG.GetWord("emplacements"), false);
                            break;
                    }

                }
                else
                {
                    GetBtnArray(a).SetName(MSG.GetWord("emplacements"), false);
                }
                // The ACID constant greys the whole emplacements entry; it is applied after the
                // label is set.
                GetBtnArray(a).SetGrey(StoryConstantREF.GetByEnum(StoryConstantType.ACID).IsOn());
            }
            a += 1;
            return a;
        }

        /// <summary>
        /// Fills the Carthage destination list in a fixed order, then turns the last button into an
        /// "actions" entry and hides whatever lies between. On interior_bridge, for instance, it
        /// writes arena, tower, dome bridge, void, core Lyoko and core down at indexes 0 to 5, and
        /// the gap up to the last index is hidden. Returns btnArray.Length.
        /// </summary>
        int AddEntries_Carthage()
        {
            // True when the guide is on an overvehicle or at the surface or interior_bridge
            // position. The arena, tower and garage entries are greyed in those cases.
            bool CheckBridgeConditions()
            {
                return acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.surface || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge;
            }

            int a = 0;
            // The first two entries activate their buttons explicitly before Init. The later
            // entries call Init and SetGrey without an explicit activation.
            if (!GetBtnArray(a).gameObject.activeSelf)
            {
                GetBtnArray(a).gameObject.SetActive(true);
            }
            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("arena"), false, false, TypeButtonAction.getInArena);
            GetBtnArray(a).SetGrey(CheckBridgeConditions());
            a += 1;
            if (!GetBtnArray(a).gameObject.activeSelf)
            {
                GetBtnArray(a).gameObject.SetActive(true);
            }
            // The tower entry uses the first tower in the territory's towerList and shows its
            // activation gauge as the emplacement list does.
            GetBtnArray(a).Init(acc, typeM, acc.guideOrV.GetTerritoire().towerList[0].nomTraduit, false, false, TypeButtonAction.getInTower);
            Tour t = acc.guideOrV.GetTerritoire().towerList[0];
            GetBtnArray(a).SetColorGauge_ByActivation(t.activation, t.fow.IsFowEnabled());
            GetBtnArray(a).SetGrey(CheckBridgeConditions());
            a += 1;

            // The garage entry exists only off interior_bridge and while VarG.garageSkid is
            // repaired. When present, it shifts every later entry by one slot.
            if (acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge
            && VarG.garageSkid.GetStatus() == VirtualBuildStatus.repaired)
            {
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("garageSkid"), false, false, TypeButtonAction.getInGarage);
                GetBtnArray(a).SetGrey(CheckBridgeConditions());
                a += 1;
            }

            // The dome bridge is greyed once the guide is already on interior_bridge. The void
            // needs an overvehicle and is also greyed on interior_bridge.
            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("domeBridge"), false, false, TypeButtonAction.getInBridge);
            GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
            a += 1;

            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("domeVoid"), false, false, TypeButtonAction.getInVoid);
            GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
            a += 1;

            // Teleporter destinations are offered outside the pod and off interior_bridge. The
            // four sector tunnels are also dropped at the south level, inside a teleporter, or at
            // the turbo, while the south pole entry stays. All of them are greyed without an
            // overvehicle.
            if (acc.guideOrV.carthageProfile.cPos != CarthagePos.outDoseOfPod && acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge)
            {
                if (!acc.guideOrV.carthageProfile.IsAtSouthLevel() && acc.guideOrV.carthageProfile.cPos != CarthagePos.inTeleporter && acc.guideOrV.carthageProfile.cPos != CarthagePos.turbo)
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("tunnelSectorShort") + " - " + VarG.mountain.GetTranslatedName(), false, false, TypeButtonAction.useTeleporterMountain);
                    GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
                    a += 1;

                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("tunnelSectorShort") + " - " + VarG.forest.GetTranslatedName(), false, false, TypeButtonAction.useTeleporterForest);
                    GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
                    a += 1;

                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("tunnelSectorShort") + " - " + VarG.desert.GetTranslatedName(), false, false, TypeButtonAction.useTeleporterDesert);
                    GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
                    a += 1;

                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("tunnelSectorShort") + " - " + VarG.ice.GetTranslatedName(), false, false, TypeButtonAction.useTeleporterIce);
                    GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
                    a += 1;
                }

                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("southPole"), false, false, TypeButtonAction.useTeleporterPole);
                GetBtnArray(a).SetGrey(!acc.guideOrV.vehicleProfile.IsOverV() || acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge);
                a += 1;
            }

            // Out of the pod, the list offers going back to the pods entrance.
            if (acc.guideOrV.carthageProfile.cPos == CarthagePos.outDoseOfPod)
            {
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("goToPodsEntrance"), false, false, TypeButtonAction.goBackToPodsEntrance);
                GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.cPos != CarthagePos.outDoseOfPod);
                a += 1;
            }


            // Core Lyoko appears only on interior_bridge and is greyed on an overvehicle. Core
            // down appears everywhere except out of the pod and is greyed unless the guide is on
            // interior_bridge.
            if (acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge)
            {
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("coreLyoko"), false, false, TypeButtonAction.goToCoreLyoko);
                GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge || acc.guideOrV.vehicleProfile.IsOverV());
                a += 1;
            }
            if (acc.guideOrV.carthageProfile.cPos != CarthagePos.outDoseOfPod)
            {
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("coreDown"), false, false, TypeButtonAction.goToLycoreDown);
                GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge);
                a += 1;
            }



            // Only the last index gets the retourJeu_tp "actions" entry, which sets a to
            // btnArray.Length; every slot before it is blanked and hidden. If the entries already
            // reached the end, the loop is skipped and no actions entry is added.
            for (int i = a; i < btnArray.Length; i++)
            {
                if (btnArray.Length - i == 1)
                {
                    GetBtnArray(i).gameObject.SetActive(true);
                    GetBtnArray(i).SetActionType(TypeButtonAction.retourJeu_tp);
                    GetBtnArray(i).SetName(MSG.GetWord("actions"), false);
                    a = i + 1;
                }
                else
                {
                    GetBtnArray(i).buttonAction = TypeButtonAction.none;
                    GetBtnArray(i).SetName("", false);
                    GetBtnArray(i).gameObject.SetActive(false);
                }
            }

            return a;
        }

        /// <summary>
        /// Follow-LW slot. It is labelled with the objective's name, second SetName argument true,
        /// when the objective is a LYOKO_WARRIOR element of type LgTypes.LW. Otherwise it shows the
        /// generic "lyokoguerriers" word. It is greyed while ACID is on, and it always takes one
        /// slot.
        /// </summary>
        int AddBtn_FollowLG(int a)
        {
            GetBtnArray(a).SetActionType(TypeButtonAction.follow_lw);

            if (acc.guideOrV.objectif != null)
            {
                if (acc.guideOrV.objectif.elementType == ElementTypes.LYOKO_WARRIOR)
                {
                    LyokoGuide lg = (LyokoGuide)acc.guideOrV.objectif;
                    if (lg.lgType == LgTypes.LW)
                    {
                        GetBtnArray(a).SetName(lg.nomTraduit, true);
                    }
                    else
                    {
                        GetBtnArray(a).SetName(MSG.GetWord("lyokoguerriers"), false);
                    }
                }
                else
                {
                    GetBtnArray(a).SetName(MSG.GetWord("lyokoguerriers"), false);
                }
            }
            else
            {
                GetBtnArray(a).SetName(MSG.GetWord("lyokoguerriers"), false);
            }
            GetBtnArray(a).SetGrey(StoryConstantREF.GetByEnum(StoryConstantType.ACID).IsOn());
            a += 1;
            return a;
        }

        /// <summary>
        /// Same pattern for monsters: a MONSTER objective shows its own name, and anything else
        /// shows the "monstres" word.
        /// </summary>
        int AddBtn_FollowMonsters(int a)
        {
            GetBtnArray(a).SetActionType(TypeButtonAction.follow_mons);

            if (acc.guideOrV.objectif != null)
            {
                if (acc.guideOrV.objectif.elementType == ElementTypes.LYOKO_WARRIOR)
                {
                    LyokoGuide lg = (LyokoGuide)acc.guideOrV.objectif;
                    if (lg.lgType == LgTypes.MONSTER)
                    {
                        GetBtnArray(a).SetName(lg.nomTraduit, true);
                    }
                    else
                    {
                        GetBtnArray(a).SetName(MSG.GetWord("monstres"), false);
                    }
                }
                else
                {
                    GetBtnArray(a).SetName(MSG.GetWord("monstres"), false);
                }
            }
            else
            {
                GetBtnArray(a).SetName(MSG.GetWord("monstres"), false);
            }
            GetBtnArray(a).SetGrey(StoryConstantREF.GetByEnum(StoryConstantType.ACID).IsOn());
            a += 1;
            return a;
        }

        /// <summary>
        /// The overvehicle slot is added only when PrgOvervehicule.AreInstalledOnSc() is true.
        /// Otherwise a is returned unchanged, and the following entries move up one slot.
        /// </summary>
        int AddBtn_FollowOverv(int a)
        {
            if (PrgOvervehicule.AreInstalledOnSc())
            {
                GetBtnArray(a).SetActionType(TypeButtonAction.follow_over);

                if (acc.guideOrV.objectif != null)
                {
                    if (acc.guideOrV.objectif.elementType == ElementTypes.LYOKO_WARRIOR)
                    {
                        LyokoGuide lg = (LyokoGuide)acc.guideOrV.objectif;
                        if (lg != null && lg.lgType == LgTypes.OVERV)
                        {
                            GetBtnArray(a).SetName(lg.nomTraduit, true);
                        }
                        else
                        {
                            GetBtnArray(a).SetName(MSG.GetWord("overvehicule"), false);
                        }
                    }
                    else
                    {
                        GetBtnArray(a).SetName(MSG.GetWord("overvehicule"), false);
                    }
                }
                else
                {
                    GetBtnArray(a).SetName(MSG.GetWord("overvehicule"), false);
                }
                GetBtnArray(a).SetGrey(StoryConstantREF.GetByEnum(StoryConstantType.ACID).IsOn());
                a += 1;
            }
            return a;
        }


        /// <summary>
        /// Sets one slot by index without advancing any counter. The label comes from the action's
        /// enum name through MSG.GetWord.
        /// </summary>
        void AddBtn_Type_AtIndex(TypeButtonAction typeButton, int btnArrayIndex)
        {
            GetBtnArray(btnArrayIndex).SetActionType(typeButton);
            GetBtnArray(btnArrayIndex).SetName(MSG.GetWord(typeButton.ToString()), false);
        }

        /// <summary>
        /// The "actions" entry uses retourJeu_tp, the same action and label that
        /// AddEntries_Carthage puts on its last button.
        /// </summary>
        int AddBtn_Actions(int a)
        {
            GetBtnArray(a).SetActionType(TypeButtonAction.retourJeu_tp);
            GetBtnArray(a).SetName(MSG.GetWord("actions"), false);
            a += 1;
            return a;
        }

        /// <summary>
        /// Pods entry that opens the pods sub-menu. The main menu adds it only when CanShowPodsMenu
        /// holds.
        /// </summary>
        int AddBtn_Pods(int a)
        {
            GetBtnArray(a).SetActionType(TypeButtonAction.openPodsMenu);
            GetBtnArray(a).SetName(MSG.GetWord("podsMenu"), false);
            a += 1;
            return a;
        }

        /// <summary>
        /// Lists the five pods, Lex.SKIDBLADNIR then the four NAVSKID variants, at slots 0 to 4 and
        /// returns 5. The local AddPodEntry advances the captured counter a once per call. In
        /// Carthage or its replika the pods come from VarG.carthageParam with the last
        /// IsPodAvailable argument false; elsewhere they are SkidbladnirVmap.instance tower pods
        /// with that argument true.
        /// </summary>
        int AddEntries_Pods()
        {
            int a = 0;

            //en carthage
            if (acc.guideOrV.GetTerritoire().IsCarthageOrReplikaCarthage())
            {
                AddPodEntry(Lex.SKIDBLADNIR, TypeButtonAction.carthagePendingTeleportation_skidbladnir, VarG.carthageParam.embarkingPod_skidbladnir, false);
                AddPodEntry(Lex.NAVSKID_P, TypeButtonAction.carthagePendingTeleportation_navskidP, VarG.carthageParam.embarkingPod_navskidP, false);
                AddPodEntry(Lex.NAVSKID_R, TypeButtonAction.carthagePendingTeleportation_navskidR, VarG.carthageParam.embarkingPod_navskidR, false);
                AddPodEntry(Lex.NAVSKID_Y, TypeButtonAction.carthagePendingTeleportation_navskidY, VarG.carthageParam.embarkingPod_navskidY, false);
                AddPodEntry(Lex.NAVSKID_S, TypeButtonAction.carthagePendingTeleportation_navskidS, VarG.carthageParam.embarkingPod_navskidS, false);
            }
            //en overworld on tour
            else
            {
                AddPodEntry(Lex.SKIDBLADNIR, TypeButtonAction.carthagePendingTeleportation_skidbladnir, SkidbladnirVmap.instance.towerPod_skid, true);
                AddPodEntry(Lex.NAVSKID_P, TypeButtonAction.carthagePendingTeleportation_navskidP, SkidbladnirVmap.instance.towerPod_navskidP, true);
                AddPodEntry(Lex.NAVSKID_R, TypeButtonAction.carthagePendingTeleportation_navskidR, SkidbladnirVmap.instance.towerPod_navskidR, true);
                AddPodEntry(Lex.NAVSKID_Y, TypeButtonAction.carthagePendingTeleportation_navskidY, SkidbladnirVmap.instance.towerPod_navskidY, true);
                AddPodEntry(Lex.NAVSKID_S, TypeButtonAction.carthagePendingTeleportation_navskidS, SkidbladnirVmap.instance.towerPod_navskidS, true);
            }

            return a;

            // C# allows a local function to be declared after the return. It writes slot a, labels
            // it "pod_" plus the Lex name, greys it when LyokoGuideUtilities.IsPodAvailable is
            // false, and then advances a.
            void AddPodEntry(Lex _lex, TypeButtonAction _action, LyokoElement _element, bool grey)
            {
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("pod_" + _lex), false, false, _action);
                GetBtnArray(a).SetGrey(!LyokoGuideUtilities.IsPodAvailable(acc.guideOrV, _element, grey));
                a++;
            }

        }

        /// <summary>
        /// Builds the actions sub-menu for the card's guide, looked up as a LyokoGuerrier by name.
        /// Cancel states short-circuit to one button. Transition and blockade return 0, so the
        /// caller hides everything. Otherwise the entries depend on whether the guide is in a
        /// tower, in a cocoon or outside both, and the method returns the count of filled slots.
        /// </summary>
        int AddEntries_Actions()
        {
            LyokoGuerrier tsl = LyokoGuerrier.GetByName(acc.guide.nom);
            int a = 0;

            // sequence btn
            if (tsl.dnaProtocols.repairReady || tsl.dnaProtocols.exchangeReady)
            {
                // While a DNA repair or exchange is ready, slot 0 becomes a single "annulerV"
                // button and every other button is hidden. The method then returns
                // btnArray.Length, so the caller clears nothing more.
                if (tsl.dnaProtocols.exchangeReady)
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("annulerV"), false, false, TypeButtonAction.cancelDNA_exchange);
                }
                else
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("annulerV"), false, false, TypeButtonAction.cancelDNA_exchange);
                }
                a = 1;
                // removing all the other buttons
                while (a < btnArray.Length)
                {

                    if (GetBtnArray(a) == null)
                    {
                        Debug.LogError("textUpdate error: btnArray undefined " + acc.guide.nom);
                    }
                    if (GetBtnArray(a).gameObject.activeSelf)
                    {
                        GetBtnArray(a).gameObject.SetActive(false);
                    }

                    a += 1;
                }
                return a;
            }
            // NOTE: watch out to always check current action before all

            if (acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_Monsters
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_Lyokoguerriers
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_Overvehicule
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_quit
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_onMenu_Monsters
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_onMenu_Lyokoguerriers
                || acc.guide.dataInterfaceProfile.currentAction == ActionInterface.usingDataInterface_onMenu_Overvehicule)
            {
                //c'est affiche si on regarde une interface de donnee
                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("annulerV"), false, false, TypeButtonAction.retourJeu);
                // Any data-interface action, including the onMenu and quit variants, likewise
                // leaves one "annulerV" button, here carrying retourJeu, and hides the rest.
                a = 1;
                while (a < btnArray.Length)
                {

                    if (GetBtnArray(a) == null)
                    {
                        Debug.LogError("textUpdate error: btnArray undefined " + acc.guide.nom);
                    }
                    if (GetBtnArray(a).gameObject.activeSelf)
                    {
                        GetBtnArray(a).gameObject.SetActive(false);
                    }
                    a += 1;
                }
                return a;
            }

            // Nearby overvehicles are collected here, before the transition and blockade exits.
            // They are used only for the mount buttons further down.
            List<LyokoGuide> lyoF = LyokoGuideUtilities.GetAllLgProx_NoTsl(acc.guideOrV, LgTypes.OVERV, Camp.wild);

            // In transition or while blocking, nothing is added and 0 is returned, so
            // CompleteEmptyButtons hides the whole sub-menu.
            if (acc.guideOrV.IsInTransition())
            {
                return a;
            }

            if (acc.guideOrV.blockadeProfile.IsBlocking())
            {
                return a;
            }

            // Inside a tower there are two states: upTour, and otherwise the tower floor, which
            // also covers following a target.
            if (acc.guideOrV.inTour)
            {
                //en ascenseur
                if (acc.guideOrV.upTour)
                {
                    // The guide currently using the tower data interface gets only stopInterface.
                    if (acc.guideOrV == ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.GUIDE, false).currentUser)
                    { //en interf
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.stopInterface.ToString()), false, false, TypeButtonAction.stopInterface);
                        a += 1;
                    }
                    else
                    { //en ascenseur
                        // Otherwise upTour offers these entries. The first is descending. The
                        // second is using the tower interface: its second Init argument is true
                        // while the current action is onFloor_towerInterface, and it is greyed
                        // when LyokoGuerrierUtils.IsThereUsingTowerInterface reports a user for
                        // this tower. For Lex.AELITA only, a third entry overlocks the tower.
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.descendreT.ToString()), false, false, TypeButtonAction.descendreT);
                        a += 1;


                        Tour tt = Tour.GetByUnivID(acc.guideOrV.UnivIDAccessibleTower);
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.useTowerInterface.ToString()), acc.guide.dataInterfaceProfile.currentAction == ActionInterface.onFloor_towerInterface, false, TypeButtonAction.useTowerInterface);
                        GetBtnArray(a).SetGrey(LyokoGuerrierUtils.IsThereUsingTowerInterface(tt, tsl));
                        a += 1;
                        if (acc.guide.IsNamed(Lex.AELITA))
                        {
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.overlockerTower.ToString()), false, false, TypeButtonAction.overlockerTower);
                            // Every clause of this condition includes
                            // !tt.IsActivatedBy(Camp.xana). The button is therefore greyed exactly
                            // when Camp.xana has not activated the tower, and the energy-target
                            // checks do not change the outcome.
                            GetBtnArray(a).SetGrey((tt.GetSuperc().IsReplika() && xana.utils.sendEnergyReplikaRegularlyTo == tt && !tt.IsActivatedBy(Camp.xana)) ||
                                                   (!tt.GetSuperc().IsReplika() && xana.utils.sendEnergyRegularlyTo == tt && !tt.IsActivatedBy(Camp.xana)) ||
                                                   !tt.IsActivatedBy(Camp.xana));
                            a += 1;
                        }
                    }
                }
                //sinon c'est en cours de poursuite
                else
                {
                    // Following a LYOKO_WARRIOR objective inside the tower offers only lachePrise,
                    // labelled with the target's name.
                    if (acc.guideOrV.objectif != null && acc.guideOrV.objectif.elementType == ElementTypes.LYOKO_WARRIOR)
                    {
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("stopFollow2") + " " + acc.guideOrV.objectif.nomTraduit, false, false, TypeButtonAction.lachePrise);
                        a += 1;
                    }
                    else
                    {
                        // inVehicle is true for an overvehicle guide or a guide with a current
                        // vehicle. It greys climbing and every DNA action below.
                        bool inVehicle = acc.guideOrV.lgType == LgTypes.OVERV || acc.guide.vehicleProfile.current != null;


                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("sortirT"), false, false, TypeButtonAction.lachePrise_sortirT);
                        a += 1;
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("monterT"), false, false, TypeButtonAction.monterT);
                        GetBtnArray(a).SetGrey(inVehicle);

                        a += 1;


                        // Changing sector needs a reachable tower (id not -1) flagged as a
                        // passage, and it is greyed while PROD is on.
                        if (acc.guideOrV.UnivIDAccessibleTower != -1 && Tour.GetByUnivID(acc.guideOrV.UnivIDAccessibleTower).passage)
                        {
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("changeS"), false, false, TypeButtonAction.changementS);
                            if (StoryConstantREF.GetByEnum(StoryConstantType.PROD).IsOn())
                                GetBtnArray(a).SetGrey(true);
                            a += 1;
                        }

                        // DNA actions disappear once TLT_END is on. Exchange is offered unless
                        // virtualProtocols.materKeyMissing, and analysis is offered until it is
                        // done. After analysis, repair appears as calculRepair for the WAITING,
                        // ABSENT or EMPTY states, or as indicate_reborn for WAITING_FOR_STORAGE;
                        // any other state adds no repair button.
                        if (!StoryConstantREF.GetByEnum(StoryConstantType.TLT_END).IsOn())
                        {
                            if (!tsl.virtualProtocols.materKeyMissing)
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("exchangeDNA"), false, false, TypeButtonAction.exchangeDNA);
                                GetBtnArray(a).SetGrey(inVehicle);
                                a += 1;
                            }
                            if (!tsl.dnaProtocols.analyzed)
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("analyzeDNA"), false, false, TypeButtonAction.analyzeDNA);
                                GetBtnArray(a).SetGrey(inVehicle);
                                a += 1;
                            }
                            else
                            {
                                if (tsl.dnaProtocols.GetState() == DnaModes.WAITING || tsl.dnaProtocols.GetState() == DnaModes.ABSENT || tsl.dnaProtocols.GetState() == DnaModes.EMPTY)
                                {
                                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("repairDNA"), false, false, TypeButtonAction.calculRepair);
                                    GetBtnArray(a).SetGrey(inVehicle);
                                    a += 1;
                                }
                                if (tsl.dnaProtocols.GetState() == DnaModes.WAITING_FOR_STORAGE)
                                {
                                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("repairDNA"), false, false, TypeButtonAction.indicate_reborn);
                                    GetBtnArray(a).SetGrey(inVehicle);
                                    a += 1;
                                }
                            }
                        }
                    }

                }
            }

            //Si c'est dans une cocon
            else if (acc.guideOrV.inCocoon)
            {
                // In a cocoon the choice mirrors the tower floor: release a LYOKO_WARRIOR
                // objective, or else leave the cocoon.
                if (acc.guideOrV.objectif != null && acc.guideOrV.objectif.elementType == ElementTypes.LYOKO_WARRIOR)
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("stopFollow2") + " " + acc.guideOrV.objectif.nomTraduit, false, false, TypeButtonAction.lachePrise);
                    a += 1;
                }
                else
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("sortirCocon"), false, false, TypeButtonAction.sortirDuCocon);
                    a += 1;

                }
            }


            else
            {

                // Outside towers and cocoons, a guide using the Carthage or the tower data
                // interface gets only stopInterface.
                if (acc.guideOrV == ProgramsF.GetA_SC<PrgCarthageDataInterface>(false).currentUser || acc.guideOrV == ProgramsF.GetA_SC<PrgTowerDataInterface>(false).currentUser)
                {
                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.stopInterface.ToString()), false, false, TypeButtonAction.stopInterface);
                    a += 1;
                }

                else
                {
                    //en carthage tp autour du mur
                    if (acc.guideOrV.carthageProfile.cPos == CarthagePos.interior_bridge)
                    {
                        // On interior_bridge the guide gets two entries. The first, shown only on
                        // an overvehicle, exits it. The second is the core teleporter, greyed on
                        // an overvehicle.
                        if (acc.guideOrV.vehicleProfile.IsOverV())
                        {
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("sortirC"), false, false, TypeButtonAction.exitOverVCarthage);
                            a += 1;
                        }

                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("coreTeleporter"), false, false, TypeButtonAction.carthage_useCoreTeleporter);
                        GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.cPos != CarthagePos.interior_bridge || acc.guideOrV.vehicleProfile.IsOverV());

                        a += 1;
                    }
                    // On the surface next to the south pole, with a proximity argument of 0, the
                    // guide can enter Carthage.
                    if (acc.guideOrV.carthageProfile.cPos == CarthagePos.surface && acc.guideOrV.carthageProfile.HasElementProximity(VarG.carthageParam.southPole, 0))
                    {
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("entrerC"), false, false, TypeButtonAction.carthage_getIn);
                        a += 1;
                    }

                    if (acc.guideOrV.towerProfile.HasProximity())
                    {

                        // A duplicated tower gets two entrerT buttons, B first and then A. They
                        // carry the same action and differ only in label and slot index.
                        if (Tour.GetByUnivID(acc.guideOrV.UnivIDAccessibleTower).isDuplicated)
                        {
                            //en double
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("entrerT") + " B", false, false, TypeButtonAction.entrerT);
                            a += 1;
                            //A
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("entrerT") + " A", false, false, TypeButtonAction.entrerT);
                            a += 1;
                        }
                        else
                        {
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("entrerT"), false, false, TypeButtonAction.entrerT);
                            a += 1;
                        }
                    }
                    if (acc.guideOrV.cocoonProfile.HasProximity())
                    {
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("entrerCocon"), false, false, TypeButtonAction.entrerCocon);
                        a += 1;
                    }
                    // The tunnel entry needs the surface position and a nearby tunnel. It is
                    // greyed unless that tunnel is open and Carthage is repaired.
                    if (acc.guideOrV.carthageProfile.cPos == CarthagePos.surface && acc.guideOrV.carthageProfile.HasTunnelProximity() != null)
                    {
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("useTunnel"), false, false, TypeButtonAction.useCarthageTunnel);
                        GetBtnArray(a).SetGrey(acc.guideOrV.carthageProfile.HasTunnelProximity().openCloseStatus != OpenCloseStatus.open || VarG.carthage.GetStatus() != VirtualBuildStatus.repaired);
                        a += 1;
                    }
                    if (acc.guideOrV.carthageProfile.HasInterfaceProximity())
                    {
                        // The Carthage interface entry is greyed while the interface has a current
                        // user, while Carthage is not repaired, or while
                        // LyokoGuideUtilities.IsThereGettingToBridgeInterface is true.
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("useInterface"), false, false, TypeButtonAction.useCarthageInterface);
                        GetBtnArray(a).SetGrey(ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.GUIDE, false).currentUser != null || VarG.carthage.GetStatus() != VirtualBuildStatus.repaired || LyokoGuideUtilities.IsThereGettingToBridgeInterface());
                        a += 1;
                    }

                    //Monter dans vehicule
                    if (acc.guide.vehicleProfile.current)
                    {
                        // A guide already in a vehicle can only get out. Otherwise each of the
                        // first three entries of lyoF can get a mount button.
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("descendre") + " " + acc.guide.vehicleProfile.current.nomTraduit, false, false, TypeButtonAction.descendre_veh);
                        a += 1;
                    }
                    else
                    {

                        TypeButtonAction typeAction;
                        //overvehicule
                        if (lyoF.Count >= 1)
                        {
                            // Names are lowercased and mapped by GetTypeButtonVehicle. An
                            // unrecognised overvehicle gives none and takes no slot, so the next
                            // one moves up.
                            typeAction = GetTypeButtonVehicle(lyoF[0].nom.ToLower());
                            if (typeAction != TypeButtonAction.none)
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("monter") + " " + lyoF[0].nomTraduit, false, false, typeAction);
                                a += 1;
                            }
                        }
                        if (lyoF.Count >= 2)
                        {
                            typeAction = GetTypeButtonVehicle(lyoF[1].nom.ToLower());
                            if (typeAction != TypeButtonAction.none)
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("monter") + " " + lyoF[1].nomTraduit, false, false, typeAction);
                                a += 1;
                            }
                        }
                        if (lyoF.Count >= 3)
                        {
                            typeAction = GetTypeButtonVehicle(lyoF[2].nom.ToLower());
                            if (typeAction != TypeButtonAction.none)
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("monter") + " " + lyoF[2].nomTraduit, false, false, typeAction);
                                a += 1;
                            }
                        }
                    }






                    //infos spe aelita
                    if (acc.guide.IsNamed(Lex.AELITA))
                    {
                        // Lex.AELITA extras start with clone creation. It needs PrgVirtualCloning
                        // installed and the guide not using the Carthage interface. It is greyed
                        // unless cloneStatus is destroyed, and also in Carthage, in a tower or in
                        // transition.
                        if (ProgramsF.GetA_SC<PrgVirtualCloning>(false).installed && acc.guideOrV != ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.GUIDE, false).currentUser)
                        {
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.cloneDoCreate.ToString()), false, false, TypeButtonAction.cloneDoCreate);
                            GetBtnArray(a).SetGrey(ProgramsF.GetAByOS<PrgVirtualCloning>(OSTarget.GUIDE, false).cloneStatus != VirtualBuildStatus.destroyed || acc.guideOrV.territoire == VarG.carthage || acc.guideOrV.inTour || acc.guideOrV.IsInTransition());
                            a += 1;
                        }
                        //fantome
                        if (VarG.gardienFonction.capturedLw != null && LyokoGuide.GetByName(Lex.GARDIEN) != null)
                        {
                            // Given the outer test, capturedLw is non-null here, so only the
                            // territory comparison decides. The guardian clone is offered when the
                            // guide shares the guardian's territory and the conditions that leave
                            // the clone button ungreyed all hold.
                            if (VarG.gardienFonction.capturedLw == null || acc.guideOrV.GetTerritoire() == LyokoGuide.GetByName(Lex.GARDIEN).GetTerritoire())
                            {
                                if (ProgramsF.GetAByOS<PrgVirtualCloning>(OSTarget.GUIDE, false).cloneStatus == VirtualBuildStatus.destroyed && acc.guideOrV.territoire != VarG.carthage && !acc.guideOrV.inTour && !acc.guideOrV.IsInTransition())
                                {
                                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord(TypeButtonAction.cloneForGuardian.ToString()), false, false, TypeButtonAction.cloneForGuardian);
                                    a += 1;
                                }
                            }
                        }
                       

                        //cocon
                        if (VarG.gameMode == GameMode.CHAPTERS || (VarG.gameMode == GameMode.ENDLESS && ChapterManager.currentChapter != null && ChapterManager.currentChapter.id >= 5))
                        {
                            // The cocoon entry needs chapter mode, or endless mode at chapter 5 or
                            // later. It is greyed when the COCOON battle action costs more than
                            // the guide's AP.
                            GetBtnArray(a).Init(acc, typeM, MSG.GetWord("cocoon"), false, false, TypeButtonAction.cocoon);
                            GetBtnArray(a).SetGrey(Database.BattleActionREF.GetByEnum(BattleAction.COCOON).cost > acc.guideOrV.battleProfile.AP);
                            a += 1;
                        }

                        //sense pulsations
                        if (!acc.guide.GetTerritoire().IsCarthageOrReplikaCarthage())
                        {
                            // Sensing pulsations is not offered in Carthage or its replika. In
                            // endless mode it also waits for chapter 2; in any other mode it is
                            // always added.
                            if (VarG.gameMode == GameMode.ENDLESS)
                            {
                                if (ChapterManager.currentChapter != null && ChapterManager.currentChapter.id >= 2)
                                {
                                    GetBtnArray(a).Init(acc, typeM, MSG.GetWord("sensePulsations"), false, false, TypeButtonAction.senseCreasting);
                                    a += 1;
                                }
                            }
                            else
                            {
                                GetBtnArray(a).Init(acc, typeM, MSG.GetWord("sensePulsations"), false, false, TypeButtonAction.senseCreasting);
                                a += 1;
                            }
                        }
                    }

                    //infos spe ulrich
                    if (acc.guide.IsNamed(Lex.ULRICH))
                    {
                        // Lex.ULRICH gets an AP reload entry.
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("reloadAP"), false, false, TypeButtonAction.reload_AP);
                        a += 1;
                    }

                    //focus boost
                    if (FocusProfile.focusFeature49X && acc.guide.vehicleProfile.current == null)
                    {
                        // Focus superspeed needs FocusProfile.focusFeature49X and no vehicle. It
                        // is greyed while focus is in use, or while FOCUS is anything but exactly
                        // 100.
                        GetBtnArray(a).Init(acc, typeM, MSG.GetWord("focusSuperspeed"), false, false, TypeButtonAction.focusSuperspeed);
                        GetBtnArray(a).SetGrey(acc.guide.focusProfile.isUsing || !(acc.guide.focusProfile.FOCUS == 100));

                        a += 1;
                    }


                }

            }

            // a counts the filled slots, and the caller hides everything from there on.
            return a;
        }

        /// <summary>
        /// Closes the menu if it is open; an inactive menu is left alone. direct skips the
        /// animation. It is forced when Time.timeScale is 0, because DOTween tweens advance on
        /// scaled time by default and the closing tween would not progress.
        /// </summary>
        public void Hide(bool direct = false)
        {

            if (gameObject.activeSelf)
            {
                if (!direct)
                {
                    if (Time.timeScale == 0f)
                    {
                        direct = true;
                    }
                }
                // Closing a secondary panel also clears acc.graph.secondaryMenu, so the mouse
                // handlers and TextUpdateSecondaire see that no sub-menu is open. Principal and
                // maze panels leave it as it is.
                if (typeM != TypeMenu.principal && typeM != TypeMenu.maze)
                {
                    acc.graph.secondaryMenu = SecondaryMenu.none;
                }

                cg.interactable = false;
                cg.blocksRaycasts = false;

                // Every button is blanked, hidden and given no action. Its inner btn object is
                // turned off too; Show turns it back on.
                foreach (BtnCom f in btnArray)
                {
                    f.SetName("", false);
                    f.gameObject.SetActive(false);
                    f.btn.SetActive(false);
                    f.buttonAction = TypeButtonAction.none;
                }
                if (acc.guideOrV)
                {
                    DebugLogList.LogComCard("" + acc.guideOrV.nom + " desaffichageMenu " + typeM);
                }
                else
                {
                    DebugLogList.LogComCard("desaffichageMenu " + typeM );
                }

                // Any tween still running on the image or the rect is killed first, so an
                // unfinished open animation does not keep moving the panel while it closes.
                GetComponent<Image>().DOKill();
                GetComponent<RectTransform>().DOKill();

                if (direct)
                {
                    GetComponent<Image>().fillAmount = 0f;
                    gameObject.SetActive(false);
                    return;
                }
                // The animated close empties the fill and slides back to baseCRD over
                // PrgComCard.menuAnimDuration. The object is deactivated only when the slide
                // completes.
                gameObject.SetActive(true);
                GetComponent<Image>().DOFillAmount(0f, PrgComCard.menuAnimDuration).SetEase(Ease.InOutSine);
                GetComponent<RectTransform>().DOAnchorPos(baseCRD, PrgComCard.menuAnimDuration, true).SetEase(Ease.InOutSine).OnComplete(() => { gameObject.SetActive(false); });

            }


        }

        /// <summary>
        /// Opens the menu. The card's AP and focus cost previews and the description are cleared
        /// first. acc.graph.secondaryMenu is then set: to none for principal and maze panels, and
        /// to the requested sub-menu otherwise. That assignment happens even when the panel is
        /// already open, but an open panel is neither animated nor refilled.
        /// </summary>
        public void Show(bool direct, SecondaryMenu secondaryMenu)
        {
            acc.SetApCostPreview(0);
            acc.HideFocusCostPreview();
            acc.graph.HideDescription();
            if (!direct)
            {
                // As in Hide, a zero time scale forces the direct path.
                if (Time.timeScale == 0f)
                {
                    direct = true;
                }
            }
            if (typeM == TypeMenu.principal || typeM == TypeMenu.maze)
            {
                acc.graph.secondaryMenu = SecondaryMenu.none;
                DebugLogList.LogComCard("SET acc.graph.secondaryMenu TO NONE");
            }
            else
            {
                acc.graph.secondaryMenu = secondaryMenu;
                DebugLogList.LogComCard("SET acc.graph.secondaryMenu TO " + typeM + " | " + secondaryMenu);
            }

            if (!gameObject.activeSelf)
            {


                // Activation must come before TextUpdate, which returns at once while the object
                // is not active and enabled.
                gameObject.SetActive(true);


                GetComponent<Image>().DOKill();
                GetComponent<RectTransform>().DOKill();

                // A direct open jumps to full fill at moveCRD and enables input immediately. The
                // animated open starts at baseCRD, slides to moveCRD, and enables input only in
                // SetInteractable once the slide completes.
                if (direct)
                {
                    GetComponent<Image>().fillAmount = 1f;
                    GetComponent<RectTransform>().anchoredPosition = moveCRD;
                    cg.interactable = true;
                    cg.blocksRaycasts = true;

                }
                else
                {
                    GetComponent<RectTransform>().anchoredPosition = baseCRD;
                    GetComponent<Image>().DOFillAmount(1f, PrgComCard.menuAnimDuration).SetEase(Ease.InOutSine);
                    GetComponent<RectTransform>().DOAnchorPos(moveCRD, PrgComCard.menuAnimDuration, true).SetEase(Ease.InOutSine).OnComplete(SetInteractable);
                }


                // Buttons start hidden, with empty names and an active inner btn. TextUpdate then
                // fills in and shows the ones the current state needs.
                foreach (BtnCom f in btnArray)
                {
                    f.SetName("", false);
                    f.gameObject.SetActive(false);
                    f.btn.SetActive(true);
                }

                TextUpdate();
            }



        }

        /// <summary>
        /// Completion callback of the open slide; it restores input, which stays off while the
        /// panel is moving.
        /// </summary>
        void SetInteractable()
        {
            cg.interactable = true;
            cg.blocksRaycasts = true;
        }

        /// <summary>
        /// Static and stateless. In the shown code it is used only by the mount buttons in
        /// AddEntries_Actions, which pass names already lowercased.
        /// </summary>
        static TypeButtonAction GetTypeButtonVehicle(string _nom)
        {
            // Compares lowercased names against the lowercased overvehicle Lex names, the names
            // their guides go by. An unknown name gives none.
            if (_nom == Lex.OVERBIKE.ToString().ToLower()) return TypeButtonAction.MonterOverbike;
            else if (_nom == Lex.OVERWING.ToString().ToLower()) return TypeButtonAction.MonterOverwing;
            else if (_nom == Lex.OVERBOARD.ToString().ToLower()) return TypeButtonAction.MonterOverboard;
            return TypeButtonAction.none;
        }

    }


}

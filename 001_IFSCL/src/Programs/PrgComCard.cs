/*
 * Keeps a static registry of com card windows, each bound by name to one virtualised warrior, and
 * turns button presses on the card into actions on that warrior or its vehicle. OpenFor picks the
 * card already bound to the name, or else the first unbound one, binds it with SetID and executes
 * it; closing the window clears the binding so the card can be reused. OnBtnAction plays a sound,
 * routes the press by menu type and then by the currently shown submenu into the guide's profiles,
 * and then usually goes back to the main or maze menu. While the card is open, OnLyokoGuerrierTick
 * refreshes the driven vehicle, the stats and the menu texts. The window lock fields are static
 * and shared by every card, and RegisterProgramsBridge exposes card lookups to other code as
 * delegates keyed by card number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Each instance is one card window; its numero is both its index in liste and the id the
	/// bridge delegates use to find it.
	/// </summary>
	public class PrgComCard : ProgramsF<FComCardPrefab>, IFSCL.VirtualWorld.IComCardView
    {
	    /// <summary>
	    /// Runs before the first scene loads, so the bridge delegates exist before any scene code
	    /// can call them. Each id-based delegate goes through GetCCByID and then uses the result,
	    /// so it expects the id of an existing card and not -1.
	    /// </summary>
	    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	    private static void RegisterProgramsBridge()
	    {
		    ProgramsBridge.comCardCount = () => liste.Count;
		    ProgramsBridge.comCardShowDescription = (_id, _txt) => GetCCByID(_id).graph.ShowDescription(_txt);
		    ProgramsBridge.comCardHideDescription = _id => GetCCByID(_id).graph.HideDescription();
		    ProgramsBridge.comCardAnimPertePV = _id => GetCCByID(_id).AnimpertePV();
		    ProgramsBridge.comCardAnimRegainPV = _id => GetCCByID(_id).AnimregainPV();
		    ProgramsBridge.comCardAnimPerteAP = _id => GetCCByID(_id).AnimperteAP();
		    ProgramsBridge.comCardAnimRegainAP = _id => GetCCByID(_id).AnimregainAP();
		    ProgramsBridge.comCardAnimPerteAPOutBattle = _id => GetCCByID(_id).AnimperteAP_OutBattlePower();
		    ProgramsBridge.comCardViewById = _id => GetCCByID(_id);
		    ProgramsBridge.comCardIdentifier = _nom => Identifier(_nom);
		    ProgramsBridge.comCardOpenForName = (_nom, _err, _fromVmap) => OpenFor(_nom, _err, _fromVmap);
		    ProgramsBridge.comCardShowSecondaryMenuById = _id =>
                {
                    FComCardPrefab g = GetCCByID(_id).graph;
                    g.menuSecondaire.Show(true, g.secondaryMenu);
                };
	    }

	    /// <summary>
	    /// An empty string marks the card as unbound: OpenFor reuses such cards,
	    /// GetDynamicTitleName shows only the window name, and RazID resets to it on close.
	    /// </summary>
	    public string nom = "";
	    string IComCardView.nom => nom;

        /// <summary>
        /// Set to liste.Count just before the card is appended, so it matches the card's index in
        /// liste as long as the list is only appended to or cleared.
        /// </summary>
        public int numero;

	    /// <summary>
	    /// Shared by all cards and emptied only by RazAll_FromRestart; numero values are positions
	    /// in this list.
	    /// </summary>
	    public static readonly List<PrgComCard> liste = new List<PrgComCard>();

        private CarteGraph cg;

        /// <summary>
        /// Movement and targeting buttons act on guideOrV, while weapons, focus, vehicle boarding
        /// and leaving act on guide.
        /// </summary>
        public LyokoGuide guide, guideOrV; //guideOrV represents the vehicle if guide is driver or guide if not

	    /// <summary>
	    /// Set by SetID to the first ReplikaGuide with the same name, or null; when set,
	    /// emplacement buttons target that replika's current factory instead of the territory.
	    /// </summary>
	    public AbstractWorld.ReplikaGuide replikaGuideCible;
        
	    /// <summary>
	    /// When true, OnMinimizedComplete disables the graph of every card in ordreCartesLOCK;
	    /// OrganiserFenetres sets it and RazLock and OnGraphCreated clear it.
	    /// </summary>
	    public static bool lockGlobal;

	    public static List<PrgComCard> ordreCartesLOCK = new List<PrgComCard>();

	    public static int mainFenetre;

	    public static readonly float menuAnimDuration = 0.2f;
	    
	    /// <summary>
	    /// Every new card appends itself and resets the shared lock fields, so creating a card
	    /// drops any arrangement made by OrganiserFenetres. The menus are given this card as owner
	    /// before any Show or Hide call reaches them, and the hover description starts hidden.
	    /// </summary>
	    public override void OnGraphCreated()
	    {
		    numero = liste.Count;
		    liste.AddMany(this);
		    lockGlobal = false;
		    ordreCartesLOCK = new List<PrgComCard>();
		    mainFenetre = 0;
		    cg = graph.AddCG();
		    graph.menuPrincipal.Initialisation(this);
		    graph.menuSecondaire.Initialisation(this);
		    graph.menuSecondaireD.Initialisation(this);
		    graph.menuMaze.Initialisation(this);
		    graph.hoverDescriptionTXT.gameObject.SetActive(false);
        }
	    

	    /// <summary>
	    /// An id of -1 means no card and gives null; any other id indexes liste directly, so an id
	    /// outside 0..Count-1 throws ArgumentOutOfRangeException.
	    /// </summary>
	    public static PrgComCard GetCCByID(int id)
	    {
		    if (id == -1)
		    {
			    return null;
		    }
		    else
		    {
			    return liste[id];
		    }
	    }

	    public void SetApCostPreview(int apCost)
	    {
		    cg.ShowApCostPreview(apCost);
	    }

	    public void ShowFocusCostPreview()
	    {
		    cg.ShowFocusCostPreview();
	    }
	    
	    public void HideFocusCostPreview()
	    {
		    cg.HideFocusCostPreview();
	    }

	    /// <summary>
	    /// Unbound cards show the translated window name alone; a bound card adds a space and the
	    /// bound character's translated name.
	    /// </summary>
	    public override string GetDynamicTitleName()
	    {
		    if (nom == "")
		    {
			    return GetFenetre_TranslatedName();
		    }
		    return GetFenetre_TranslatedName()+" "+RefLyokoLife.Get(nom).GetTranslatedName();
	    }

	    /// <summary>
	    /// Closes every open card whose guide is in the given sector; numero equals the card's
	    /// index, so liste[c.numero] is the card itself, and closing runs OnCloseFinished, which
	    /// unbinds it.
	    /// </summary>
	    public static void OnVirtualShellClosed(Territoire coreSector)
	    {
		    foreach (var c in liste.Where(card => card.IsOpen() && card.guide.GetTerritoire() == coreSector))
		    {
			    liste[c.numero].CloseWin(false);
            }
	    }

	    /// <summary>
	    /// Converts the character value to its string name and defers to the string overload.
	    /// </summary>
	    public static void OpenFor(CharacterBase _chara, bool withErrorMessage = true, bool fromVmapClick = false)
	    {
		    OpenFor(_chara.ToString(), withErrorMessage, fromVmapClick);
        }
	    
	    /// <summary>
	    /// Checks run in order and each can end the call: an empty or non-warrior name, a warrior
	    /// that isn't virtualised, a guide that can't be localised on the map (skipped for map
	    /// clicks) and a warrior translated on a replika while under control all open nothing.
	    /// Franz, Jeremy and a warrior captured by the guardian open their bubble programs instead
	    /// of a card.
	    /// </summary>
	    public static void OpenFor(string nomLG, bool withErrorMessage = true, bool fromVmapClick = false)
	    {
		    if (nomLG == "" || !LyokoGuerrier.IsLyokoGuerrier(nomLG) || !LyokoGuerrier.GetByName(nomLG).IsVirt())
		    {
			    return;
		    }
			
		    Debug.Log("OpenFor fromVmapClick - "+fromVmapClick);
		    
		    if (!fromVmapClick && CRDManager.C(LyokoGuerrier.GetByName(nomLG).GetGuide(true)).IsNotLocalizable())
		    {
			    return;
		    }
		    if (LyokoGuerrier.GetByName(nomLG).IsTranslatedOnReplika() && LyokoGuerrier.GetByName(nomLG).controle != XanaControlStatus.none)
		    {
			    return;
		    }
		    if (nomLG == CharacterBase.franz.ToString())
		    {
			    Debug.Log("OpenForFranz");
			    GetAByOS<PrgBubbleFranz>(OSTarget.VOS).Execution(false, false);
			    return;
		    }
		    if (nomLG == CharacterBase.jeremy.ToString())
		    {
			    Debug.Log("OpenForJeremie");
			    GetAByOS<PrgBubbleJeremy>(OSTarget.VOS).Execution(false, false);
			    return;
		    }
		    if (LyokoGuide.GetByName(nomLG).IsCapturedByGuardian())
		    {
			    GetAByOS<PrgBubbleGuardian>(OSTarget.VOS).Execution(false, false);
			    return;
		    }
		    // The first card already bound to the name wins and is executed again. Only when the
		    // last index is reached without a match does the inner loop bind the first unbound
		    // card. Example with cards [0:"abc", 1:"", 2:""] and name "xyz": i=0 and i=1 don't
		    // match, at i=2 the inner loop binds card 1. With no unbound card, or an empty liste,
		    // nothing opens.
		    for (int i = 0; i < liste.Count; i++)
		    {
			    if (nomLG == GetCCByID(i).nom)
			    {
				    GetCCByID(i).SetID(nomLG);
				    GetCCByID(i).Execution(withErrorMessage, false);
                    EvdevoTools.DebugLogList.LogWindows("execution comCard " + nomLG);
                    return;
			    }
			    else if (i == liste.Count-1)
			    {
				    foreach (var g in liste)
				    {
					    if (g.nom == "")
					    {
						    g.SetID(nomLG);
						    g.Execution(withErrorMessage, false);
                            EvdevoTools.DebugLogList.LogWindows("execution comCard " + nomLG);
                            break;
					    }
				    }
			    }
		    }
	    }

        /// <summary>
        /// The secondary menu is reset before UpdateName, so the card never opens on a leftover
        /// submenu.
        /// </summary>
        public override void OnOpenCall()
        {
            graph.secondaryMenu = SecondaryMenu.none;
            UpdateName();
        }

	    /// <summary>
	    /// Picks the starting menus from the location of guideOrV: outside towers and cocoons it
	    /// shows the maze menu inside the Carthage maze and the main menu elsewhere, with both
	    /// secondary menus hidden; inside a tower or cocoon it shows the actions submenu instead.
	    /// guide and guideOrV must already be set by SetID or by save loading.
	    /// </summary>
	    public override void OnOpenStarted(bool direct)
	    {
            graph.annexe.gameObject.SetActive(true);
            graph.UpdateBlocDisplay(guide, guideOrV);
            CheckDeadlyDevirt();
		    if (!guideOrV.inTour && !guideOrV.inCocoon) //guide is outside towers and cocoons
		    {
				if (guideOrV.carthageProfile.cPos == CarthagePos.maze)
				{
					graph.menuMaze.Show(true, SecondaryMenu.none);
				}
				else
				{
                    graph.menuPrincipal.Show(true, SecondaryMenu.none);    
				}
                graph.menuSecondaire.Hide(true);
                graph.menuSecondaireD.Hide(true);
		    }
		    else //guide is inside a tower or a cocoon
		    {
			    graph.menuPrincipal.Hide(true);
			    graph.menuSecondaire.Show(true, SecondaryMenu.actions);
			    graph.menuSecondaireD.Hide(true);
		    }
        }

	    /// <summary>
	    /// Refreshes the card image once the open animation is over; SetID also calls MajImage when
	    /// the card is bound.
	    /// </summary>
	    public override void OnOpenFinished(bool direct)
        {
		    MajImage();
        }

	    /// <summary>
	    /// Unbinding on close is what lets OpenFor hand this card to another warrior.
	    /// </summary>
	    public override void OnCloseFinished()
	    {
            RazID();
        }

	    /// <summary>
	    /// After clearing, numero values of newly created cards start again at 0.
	    /// </summary>
	    public static void RazAll_FromRestart()
	    {
		    liste.Clear();
	    }

	    /// <summary>
	    /// The annexe is hidden while minimised; OnOpenStarted turns it back on.
	    /// </summary>
	    public override void OnMinimizedComplete()
	    {
            graph.annexe.gameObject.SetActive(false);
            if (lockGlobal)
		    {
			    foreach (var g in ordreCartesLOCK)
			    {
                    g.graph.enabled = false;
                }
		    }
	    }

	    public override void OnMaximizedComplete()
	    {
		    graph.OnMaximizedComplete();
	    }

	    /// <summary>
	    /// Plays the gauge animation named comGaugeAnm on the card.
	    /// </summary>
	    public void BtnClickedConfirm()
        {
            graph.comGauges.Play("comGaugeAnm");
        }

        /// <summary>
        /// The dismiss sound always plays; only the main and maze menus also delete the current
        /// objective of guideOrV.
        /// </summary>
        public void BTNcross(TypeMenu typeM, TypeButtonAction buttonAction)
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.comCardDismiss);
            if (typeM == TypeMenu.principal || typeM == TypeMenu.maze)
            {
                guideOrV.DeleteObjectif();
            }
        }

        /// <summary>
        /// The result of the Try call is not used, so a move that is refused leaves the card
        /// unchanged.
        /// </summary>
        public void MazeAction(MazeMoveAction mazeAction)
        {
	        guide.carthageProfile.TryMazeMoveAction(mazeAction);
        }
        
	    /// <summary>
	    /// Does nothing while bloc is active. A null guide falls through to the main menu, and
	    /// unlike QuitMenuSecondaire the maze check here ignores whether a battle is on.
	    /// </summary>
	    public void DisplayMainMenuIfNoBloc()
	    {
            if (!graph.bloc.gameObject.activeSelf)
		    {
                graph.menuSecondaire.Hide(false);
                if (guide != null && guide.carthageProfile.cPos == CarthagePos.maze)
                {
                    graph.menuMaze.Show(false, SecondaryMenu.none);
                }
                else
                {
                    graph.menuPrincipal.Show(false, SecondaryMenu.none);
                }
            }
	    }

        /// <summary>
        /// index is the button's position inside the shown submenu. From the main or maze menu, a
        /// passenger only reacts to DescendreVertical and the driver of a vehicle without gravity
        /// only reacts to MonterTour; anyone else hides the pressed menu (except that
        /// DeleteObjective keeps the main menu up) and opens a submenu or acts.
        /// </summary>
        public void OnBtnAction(TypeMenu typeM, int index, TypeButtonAction buttonAction, bool isCritical)
        {
            if (buttonAction == TypeButtonAction.None)
            {
                return;
            }
            
            // Every action except None plays the confirm sound, even when a later check refuses
            // the action.
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.comCardConfirm);

            if (typeM == TypeMenu.principal || typeM == TypeMenu.maze)
            {
	            if (guide.vehicleProfile.IsPassenger())
	            {
		            if (buttonAction == TypeButtonAction.DescendreVertical)
		            {
			            guide.vehicleProfile.GetOut_OverVehicle(false);
		            }
	            }
	            else if (guide.vehicleProfile.IsDriver() && !guideOrV.rvoController.HasGravity())
	            {
		            if (buttonAction == TypeButtonAction.MonterTour)
		            {
			            guideOrV.Remonter_surface();
		            }
                    
	            }
	            else 
	            {
                    if (typeM == TypeMenu.principal && buttonAction != TypeButtonAction.DeleteObjective)
                        graph.menuPrincipal.Hide(false);
                    if (typeM == TypeMenu.maze)
	                    graph.menuMaze.Hide(false);

		            switch (buttonAction)
		            {
			            case TypeButtonAction.DeleteObjective:
				            break;
			            case TypeButtonAction.MouvementGener:
				            guideOrV.DeleteObjectif();
				            guideOrV.carthageProfile.GetIn_Maze(false);
				            break;
			            case TypeButtonAction.LyokoWarriorsSecondryMenu:
				            graph.menuSecondaire.Show(false, SecondaryMenu.lyokowarriors);
				            break;
			            case TypeButtonAction.MonstersSecondaryMenu:
				            // The monster list is split by size: 7 or more monsters in the
				            // territory use the second secondary menu, 6 or fewer use the regular
				            // one.
				            if (LyokoGuideUtilities.GetAllGuidesIn_NoTsl(guideOrV.GetTerritoire(), LgTypes.monster, guide, false).Count > 6)
				            {
					            graph.menuSecondaireD.Show(false, SecondaryMenu.monsters);
					            break;
				            }
				            else
				            {
					            graph.menuSecondaire.Show(false, SecondaryMenu.monsters);
					            break;
				            }
			            case TypeButtonAction.VehiculesSecondaryMenu:
				            graph.menuSecondaire.Show(false, SecondaryMenu.overvehicules);
				            break;
			            case TypeButtonAction.ActionsSecondaryMenu:
				            graph.menuSecondaire.Show(false, SecondaryMenu.actions);
				            break;
			            case TypeButtonAction.PodMenuButton:
				            graph.menuSecondaire.Show(false, SecondaryMenu.podsMenu);
				            break;
			            case TypeButtonAction.EmplacementsSecondaryMenu:
				            graph.menuSecondaireD.Show(false, SecondaryMenu.emplacement);
				            break;
		            }
	            }
            }

            // Both secondary menus share one switch keyed on graph.secondaryMenu rather than on
            // typeM, so index is read according to the submenu currently on screen.
            if (typeM == TypeMenu.secondaire || typeM == TypeMenu.secondaireD)
	        {
	            switch (graph.secondaryMenu)
	            {
			        case SecondaryMenu.podsMenu :
				        guideOrV.skidPodProfile.SetObjectiveFromCard(buttonAction);
				        break;
                    case SecondaryMenu.emplacement:
                        // A replika target takes priority over Carthage, which takes priority over
                        // the territory's emplacements. In a normal territory, tunnel emplacements
                        // are refused while the tunnelLyokoWarriorsProtected story constant is on;
                        // other element types are always accepted.
                        if (replikaGuideCible != null)
                        {
                            replikaGuideCible.SetObjectif(replikaGuideCible.GetCurrentFactory().listeEmplacements[index]);
                        }
                        else if (guideOrV.GetTerritoire() == VarG.carthage)
                        {
                            guideOrV.carthageProfile.SetObjectiveFromCard(buttonAction);
                        }
                        else if (guideOrV.GetTerritoire().listeEmplacements[index].elementType != ElementTypes.tunnel || !(Database.StoryConstantList.GetREF(StoryConstantType.tunnelLyokoWarriorsProtected).IsOn()))
                        {
                            guideOrV.SetObjectif(guideOrV.GetTerritoire().listeEmplacements[index]);
                        }
                        break;
                    
                    case SecondaryMenu.lyokowarriors:
                    case SecondaryMenu.monsters:
                    case SecondaryMenu.overvehicules:

                        // The target list is rebuilt at click time, so index points into the
                        // current list. Warriors and monsters are listed relative to guide,
                        // vehicles relative to guideOrV.
                        List<LyokoGuide> allTargets;
                
                        if (graph.secondaryMenu == SecondaryMenu.lyokowarriors)
                        {
                            allTargets = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(guideOrV.GetTerritoire(), LgTypes.lyokoWarrior, guide, true);
                        }
                        else if (graph.secondaryMenu == SecondaryMenu.monsters)
                        {
                            allTargets = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(guideOrV.GetTerritoire(), LgTypes.monster, guide, false);
                        }
                        else
                        {
                            allTargets = LyokoGuideUtilities.GetAllGuidesIn_NoTsl(guideOrV.GetTerritoire(), LgTypes.vehicule, guideOrV, true);
                        }

				        // Targets can vanish between drawing the menu and the click; an index past
				        // the end or a null entry only logs a debug message and sets no objective.
				        if (index >= allTargets.Count)
				        {
					        MSG.AffDebugInfo("target doesn't exist anymore, it has probably been devirted after opening the menu and before clicking on the button");
					        break;
				        }

				        if (allTargets[index] == null)
				        {
					        MSG.AffDebugInfo("target doesn't exist anymore, it has probably been devirted after opening the menu and before clicking on the button");
					        break;
				        }

				        // For a target nested in another guide, reachability is judged on the
				        // container, but the objective is still the target itself. A guide is
				        // unreachable when it is outside any transporter and tower and is either
				        // falling (T_Chute running) or has no gravity.
				        if (allTargets[index].nestedIN != null)
				        {
					        if (!allTargets[index].nestedIN.vehicleProfile.inTransporteur && !allTargets[index].nestedIN.inTour && (allTargets[index].nestedIN.T_Chute.IsRunning() || !allTargets[index].nestedIN.rvoController.HasGravity()))
					        {
						        PrintState("targetCannotBeReached", MSGcolor.alert);
						        break;
					        }
					        else
					        {
						        guideOrV.SetObjectif(allTargets[index]);
						        break;
					        }
				        }
				        else
				        {
					        if (!allTargets[index].vehicleProfile.inTransporteur && !allTargets[index].inTour && (allTargets[index].T_Chute.IsRunning() || !allTargets[index].rvoController.HasGravity()))
					        {
						        PrintState("targetCannotBeReached", MSGcolor.alert);
						        break;
					        }
					        else
					        {
						        guideOrV.SetObjectif(allTargets[index]);
						        break;
					        }
				        }

		        case SecondaryMenu.actions:
		            switch (buttonAction)
			        {
				        case TypeButtonAction.MarcherVersPosition:
					        guideOrV.SetObjectif(null);
					        break;
				        case TypeButtonAction.Cancel_Guinetant:
					        LyokoGuerrier.GetByName(guide.nom).dnaProtocols.CancelOperations();
					        break;
				        case TypeButtonAction.InterfaceCancel:
				        case TypeButtonAction.InterfaceEmpty:
				        case TypeButtonAction.InterfaceBattleStanceToggle:
					        // While the extendLwCarthageBattleScene story constant is on, these
					        // three buttons can't cancel a preview/virtualisation or mater key
					        // hack action and show a warning bubble instead; any other case
					        // cancels the current interface action.
					        if (StoryConstantREF.GetByEnum(StoryConstantType.extendLwCarthageBattleScene).IsOn() && (guideOrV.dataInterfaceProfile.currentAction == ActionInterface.previewOrVirt || guideOrV.dataInterfaceProfile.currentAction == ActionInterface.hackMissingDevirtKey || guideOrV.dataInterfaceProfile.currentAction == ActionInterface.hackMaterKeyBuild))
					        {
						        BubbleThoughtManager.Call(BubbleT.CARTHAGE_LW_BATTLE_DISABLED_WARNING);
					        }
					        else
					        {
						        guideOrV.dataInterfaceProfile.CancelAction();
					        }
					        break;
				        case TypeButtonAction.InterfaceApprocher:
					        guideOrV.dataInterfaceProfile.ApproachInterface();
					        break;
				        case TypeButtonAction.InterfaceReculer:
					        guideOrV.dataInterfaceProfile.ReculerInterface();
					        break;
				        case TypeButtonAction.InterfaceHack:
					        guide.dataInterfaceProfile.AgirInterface(ActionInterface.hackTower);
					        break;
				        case TypeButtonAction.RentrerTour:
					        guideOrV.towerProfile.GetInside(false);
					        break;
				        case TypeButtonAction.SortirTour:
					        // During the reactor hack tutorial, Jeremy's tower exit is replaced by
					        // a tutorial bubble.
					        if (guideOrV.IsNamed(Lex.jeremy) && StoryConstantREF.GetByEnum(StoryConstantType.lockTunnelExitOnReactorHackTutorial).IsOn())
					        {
						        BubbleThoughtManager.Call(BubbleT.TUNNEL_REACTOR_TUTORIAL);
					        }
					        else
					        {
						        guideOrV.towerProfile.GetOutside();
					        }
					        break;
				       case TypeButtonAction.RentrerCocoon:
					       guideOrV.cocoonProfile.GetInside(false);
					       break;
				       case TypeButtonAction.SortirCocoon:
					       guideOrV.cocoonProfile.GetOutside();
					        break;
				        case TypeButtonAction.MonterEchelle:
					        guideOrV.towerProfile.Climb(false);
					        break;
				        case TypeButtonAction.DescendreEchelle:
					        guideOrV.towerProfile.ClimbDown(false, true);
					        break;
				        case TypeButtonAction.RentrerCore:
					        guideOrV.carthageProfile.EnterCore(false);
					        break;
				        case TypeButtonAction.SortirCore:
					        guideOrV.carthageProfile.SortirCore();
					        break;
				        case TypeButtonAction.EnterCarthageTeleporter:
					        guideOrV.carthageProfile.EnterCoreTeleporter();
					        break;
				        // Leaving a sector passes the Carthage tunnel proximity as the third
				        // argument; the zone lift call leaves it out.
				        case TypeButtonAction.SortirSecteur:
					        guideOrV.ChangerTerritoire(false, true, guideOrV.carthageProfile.HasTunnelProximity());
					        break;
				        case TypeButtonAction.AscenseurZone:
					        guideOrV.ChangerTerritoire(false, true);
					        break;
				        case TypeButtonAction.DecontaminationCombat:
					        guide.dataInterfaceProfile.AgirInterface(ActionInterface.dev);
					        break;
				        // Leaving the vehicle here is always followed by a DNA analysis, whereas
				        // the repair and exchange buttons leave the vehicle only when their DNA
				        // protocol call returns true.
				        case TypeButtonAction.Descendre:
					        guide.vehicleProfile.GetOut_OverVehicle();
					        LyokoGuerrier.GetByName(guide.nom).dnaProtocols.DoAnalyze();
					        break;
				        case TypeButtonAction.DoReparer:
				        case TypeButtonAction.DoRepararmenow:
					        if (!LyokoGuerrier.GetByName(guide.nom).dnaProtocols.DnaEC_TrySetReadyRepairing())
					        {
						        
					        }
					        else
					        {
						        guide.vehicleProfile.GetOut_OverVehicle();
					        }
					        break;
				        case TypeButtonAction.DoChange:
					        if (!LyokoGuerrier.GetByName(guide.nom).dnaProtocols.TrySetReadyExchange())
					        {
						        
					        }
					        else
					        {
						        guide.vehicleProfile.GetOut_OverVehicle();
					        }
					        break;
				        // The three boarding cases stop the guide, set the vehicle as its
				        // objective and then board it.
				        case TypeButtonAction.MonterOverbike:
					        guide.StopMove();
					        guide.SetObjectif(VarG.overbike.GetGuide());
					        guide.vehicleProfile.GetIn_Overvehicle(VarG.overbike.GetGuide());
					        break;
				        case TypeButtonAction.MonterOverwing:
					        guide.StopMove();
					        guide.SetObjectif(VarG.overwing.GetGuide());
					        guide.vehicleProfile.GetIn_Overvehicle(VarG.overwing.GetGuide());
					        break;
				        case TypeButtonAction.MonterOverboard:
					        guide.StopMove();
					        guide.SetObjectif(VarG.overboard.GetGuide());
					        guide.vehicleProfile.GetIn_Overvehicle(VarG.overboard.GetGuide());
					        break;
				        case TypeButtonAction.DescendreVertical:
					        guide.vehicleProfile.GetOut_OverVehicle(false);
					        break;
				        case TypeButtonAction.PreCloningSelectAelita:
					        GetAByOS<PrgVirtualCloning>(OSTarget.VOS).PreSelectAndExecute(VarG.aelita);
					        break;
				        case TypeButtonAction.PreCloningSelectGuardian:
					        GetAByOS<PrgVirtualCloning>(OSTarget.VOS).PreSelectAndExecute(VarG.gardienFonction.capturedLw);
					        break;
				        case TypeButtonAction.InvocationTerra:
					        VmapVfx.Create(FxType.electroShield, guide.transform.position, guide.territoire, guide.gameObject.layer);
					        break;
				        case TypeButtonAction.CreateCocoon:
					        guide.cocoonProfile.DoCreate();
					        break;
				        // The vfx always plays. Activated towers are searched only if Xana has one
				        // in the GetSuperc() result of Aelita's territory, and a tower counts only
				        // when its territory equals Aelita's own. The first such tower starts a
				        // map search and an analysis; if none is found, a bubble says no tower was
				        // found.
				        case TypeButtonAction.Localisation :
						   VmapVfx.Create(FxType.actionCardLoc, guide.transform.position, guide.territoire, guide.gameObject.layer);
						   bool towerFound = false;
						   if (Camps.xana.HasActivatedTower_In(VarG.aelita.GetGuide(true).GetTerritoire().GetSuperc()))
						   {
							   foreach (var tow in Camps.xana.GetActivatedTowers())
							   {
								   if (tow.territoire == VarG.aelita.GetGuide(true).GetTerritoire())
								   {
									   towerFound = true;
									   ProgramsF.GetA_SC<PrgVirtualMap>().StartResearch(CRDManager.C(tow));
									   tow.fow.DoAnalyze(false);
									   break;
								   }
							   }
						   }
						   if (!towerFound)
						   {
							   BubbleThoughtManager.Call(BubbleT.NO_ACTIVATED_TOWER_IN_SECTOR);
						   }
						   break;
				        // The warrior is set on the reload program before ExecuteOrClose, so an
				        // opened program shows this card's warrior.
				        case TypeButtonAction.Weapons:
					        GetAByOS<PrgWeaponReload>(OSTarget.VOS).SetLW(guide.nom);
					        GetAByOS<PrgWeaponReload>(OSTarget.VOS).ExecuteOrClose();
					        break;
				        case TypeButtonAction.Adjustment:
					        guide.focusProfile.Use_Superspeed();
					        break;

			        }
	            break;
	        }
	        
	        // After a secondary-menu button the card goes back to the main or maze menu, except
	        // inside a tower or cocoon, or while guide runs one of the six listed interface
	        // actions; in those cases the submenu stays so the player can keep acting or cancel.
	        if (!guideOrV.inTour && !guideOrV.inCocoon && guide.dataInterfaceProfile.currentAction != ActionInterface.previewOrVirt &&
	            guide.dataInterfaceProfile.currentAction != ActionInterface.hackMissingDevirtKey &&
	            guide.dataInterfaceProfile.currentAction != ActionInterface.hackMaterKeyBuild &&
	            guide.dataInterfaceProfile.currentAction != ActionInterface.destabilizeExtern &&
	            guide.dataInterfaceProfile.currentAction != ActionInterface.hack &&
	            guide.dataInterfaceProfile.currentAction != ActionInterface.hackHard)
	            
	        {
		        QuitMenuSecondaire();
	        }
        }
	    // These two actions are checked for every menu type, after the dispatch above.
	    if (buttonAction == TypeButtonAction.RejoindrePod) {
		    guideOrV.skidPodProfile.DoExitPod();
	    }
	    if (buttonAction == TypeButtonAction.AnnulerPlacement) {
		    guideOrV.Devirtualiser(PreLw_DevirtType.force);
	    }
    }

	    

	    /// <summary>
	    /// The destination preview is hidden only when the com card line belongs to this card's
	    /// guide, so a preview drawn for another card stays. Inside the maze the maze menu returns
	    /// only outside battle; otherwise the main menu returns.
	    /// </summary>
	    public void QuitMenuSecondaire()
	    {
		    if (AbstractVirtualWorld.instance.comCardLine.IsFrom(guide))
		    {
			    AbstractVirtualWorld.instance.SetComCardDestinationPreview(show:false);
		    }
		    graph.menuSecondaire.Hide(false);
		    graph.menuSecondaireD.Hide(false);
				if (guide != null && guide.carthageProfile.cPos == CarthagePos.maze && !guide.battleProfile.inBattle)
				{
					graph.menuMaze.Show(false, SecondaryMenu.none);
				}
				else
				{
					graph.menuPrincipal.Show(false, SecondaryMenu.none);    
				}
	    }

    /// <summary>
    /// Puts the shared lock fields back in the state OnGraphCreated leaves them in.
    /// </summary>
    public static void RazLock()
    {
        lockGlobal = false;
        ordreCartesLOCK = new List<PrgComCard>();
        mainFenetre = 0;
    }

    /// <summary>
    /// Turns the lock on, starts a fresh empty card order and records the main window index; the
    /// message is printed to VOS only on request.
    /// </summary>
    public static void OrganiserFenetres(int new_main_fenetre = 0, bool displayMessage = false)
    {
        if (!lockGlobal)
            lockGlobal = true;

        ordreCartesLOCK = new List<PrgComCard>();
        mainFenetre = new_main_fenetre;

        if (displayMessage)
            MSG.PrintWord("rassemblementAC", OSTarget.VOS);
    }

    /// <summary>
    /// Passes the focus value, usage flag and side straight to the card animation.
    /// </summary>
    public void UpdateFocusGauge(float _value, bool _usingFocus, bool _isJeremySide)
    {
        graph.carteanim.SetFocusGaugeValue(_value, _usingFocus, _isJeremySide);
    }

        public void OnBattleTurn()
        {
        }

        /// <summary>
        /// Mirrors the inside-tower branch of OnOpenStarted for a warrior that enters while the
        /// card is open.
        /// </summary>
        public void OnEnteringTower()
		{
			graph.menuPrincipal.Hide(true);
			graph.menuSecondaire.Show(true, SecondaryMenu.actions);
		}   
        
        public void OnEnteringCocoon()
        {
        	graph.menuPrincipal.Hide(true);
        	graph.menuSecondaire.Show(true, SecondaryMenu.actions);
        }

        /// <summary>
        /// Restores the main menu as OnOpenStarted does outside towers, without checking for the
        /// maze.
        /// </summary>
        public void OnLeavingTower()
		{
            graph.menuSecondaire.Hide(true);
            graph.menuPrincipal.Show(true, SecondaryMenu.none);
		}

        public void OnLeavingCocoon()
        {
            graph.menuSecondaire.Hide(true);
            graph.menuPrincipal.Show(true, SecondaryMenu.none);
        }

	    /// <summary>
	    /// Does nothing while the card is closed or unbound. guideOrV is recomputed from the driver
	    /// status alone on each tick; SetID also checks for replika translation.
	    /// </summary>
	    public void OnLyokoGuerrierTick()
        {
            if (guide && IsOpen())
            {
                if (guide.vehicleProfile.IsDriver())
                {
                    guideOrV = guide.vehicleProfile.current;
                }
                else
                {
                    guideOrV = guide;
                }

                graph.UpdateBlocDisplay(guide, guideOrV);

                UpdateCardValues();
                
                graph.menuPrincipal.TextUpdate();
                graph.menuSecondaire.TextUpdate();
                graph.menuSecondaireD.TextUpdate();
                graph.menuMaze.TextUpdate();

                // Each maze button is asked to highlight itself against the next maze action of
                // the guide.
                if (guide.carthageProfile.cPos == CarthagePos.maze)
                {
	                for (int i = 0; i < graph.mazeButtons.Count; i++)
	                {
		                graph.mazeButtons[i].UpdateHighlight(guide.carthageProfile.GetNextMazeAction());
	                }
                }
            }
        }

        public void OnMazeStateChanged()
        {
	        
        }

        /// <summary>
        /// Binding order matters: the name must be set before the GameObject is renamed and before
        /// MajImage looks the warrior up. A name "abc" gives the object name "Fenetre_comAbc".
        /// </summary>
        public void SetID(string _nom)
        {
            nom = _nom;
            if (fGameObject == null)
            {
                MSG.AffCriticalInfo("fGameObject of ComCard Window " + GetFenetre_TranslatedName() + "is Null, most likely due to restaart", null, true);
            }
            fGameObject.name = ("Fenetre_com" + nom.UppercaseFirst());
            MajImage();

            // Takes the first guide with this name; if none matches, guide and guideOrV keep their
            // previous values.
            foreach(var g in LyokoGuide.liste.Where(lg => lg != null && lg.nom == nom))
            {
                guide = g;
                if (guide.vehicleProfile.IsDriver() && !LyokoGuerrier.GetByName(g.nom).IsTranslatedOnReplika())
                {
                    guideOrV = guide.vehicleProfile.current;
                }
                else
                {
                    guideOrV = guide;
                }
                break;
            }

            bool hasRlg = false;
            // The replika target is always refreshed: the first match, or null when there is none.
            foreach(var _rlg in AbstractWorld.ReplikaGuide.liste.Where(_rlg => _rlg != null && _rlg.nom == nom))
            {
	            replikaGuideCible = _rlg;
	            hasRlg = true;
	            break;
            }
            if (!hasRlg)
	            replikaGuideCible = null;
            UpdateName();
        }

        /// <summary>
        /// Both references come from looking up the warrior by nom, so nom must name an existing
        /// warrior.
        /// </summary>
        public void MajImage()
        {
            graph.carteanim.SetLGref(LyokoGuerrier.GetByName(nom));
			graph.carteanim.SetGuideRef(LyokoGuerrier.GetByName(nom).GetGuide(true));
		}


        /// <summary>
        /// Only the name, title and card animation are reset; guide, guideOrV and replikaGuideCible
        /// keep their values until the next SetID.
        /// </summary>
        public void RazID()
        {
            nom = "";
            UpdateName();

            graph.carteanim.RAZ(true);
        }

        /// <summary>
        /// Has three outcomes. A missing mater key with no DNA mode shows key required, linked to
        /// the mater key readme, when the key CD is selected in the CD player, in or out of its
        /// reader, or owned; otherwise it shows devirtualisation unavailable. Without that case it
        /// shows deadly devirtualisation in the on or off colour, with a readme link only when on.
        /// </summary>
        public void CheckDeadlyDevirt()
        {
            if (guide.nom != "")
            {
                LyokoGuerrier toCheckLw = LyokoGuerrier.GetByName(guide.nom);
                if (toCheckLw.virtualProtocols.materKeyMissing && toCheckLw.dnaProtocols.GetState() == DnaModes.none)
                {
                    if (GetAByOS<PrgCdPlayer>(osTarget).graph.selectedType == toCheckLw.GetMaterKeyCD() || GetAByOS<PrgCdPlayer>(osTarget).GetLecteur().HasCdInOrOut(toCheckLw.GetMaterKeyCD()) || InventoryManager.GetPossessedInstance(toCheckLw.GetMaterCdName()) != null)
                    {
                        graph.SetDeadlyDevirtInfo(MSG.GetSentence("materKeyRequired"), graph.deadlyColorMaterKeyRequired, true, "", ReadmeCat.materKey);
                    }
                    else
                    {
                        graph.SetDeadlyDevirtInfo(MSG.GetSentence("devirtIndispo"), graph.deadlyColorIndispo);                        
                    }
                }
		        else if (toCheckLw.HasDevirtMortelle())
		        {
			        graph.SetDeadlyDevirtInfo(MSG.GetWord("deadlyDevirt"), graph.deadlyColorOn, true, "", ReadmeCat.deadlyDevirt);  
		        }
		        else
		        {
			        graph.SetDeadlyDevirtInfo(MSG.GetWord("deadlyDevirt"), graph.deadlyColorOff, false);
		        }
            }
        }

        /// <summary>
        /// Copies the guide's current stats into the card values and then the focus gauge; the side
        /// flag is true only for the Jeremy camp.
        /// </summary>
        public void UpdateCardValues()
        {
            cg.SetValues(guide.PV, guide.battleProfile.AP, guide.battleProfile.GetTorpedosCount(),
	            guide.SEA_SHIELD, guide.HULL, guide.battleProfile.battleEffects, guide.battleProfile.reflectiveShieldHp, 0,
	            guide.hasUnstableVirt, guide.GetFOCUS(), guide.GetFOCUSUsage());
            UpdateFocusGauge(guide.GetFOCUS(), guide.GetFOCUSUsage(), guide.camp == Camp.jeremySide);
        }

        /// <summary>
        /// The sound plays on every call whatever withSound is set to.
        /// </summary>
        public void AnimpertePV(bool withSound = false)
        {
            graph.carteanim.pertePV.SetActive(true);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.looseHpPoint);
        }

        public void AnimperteAP()
        {
        }
        
        public void AnimperteAP_OutBattlePower()
        {
            graph.carteanim.perteAP.SetActive(true);
        }

        public void AnimregainPV()
        {
            graph.carteanim.regainPV.SetActive(true);
        }

        public void AnimregainAP()
        {
            graph.carteanim.regainAP.SetActive(true);
        }


        public void OnFocusDepleted()
        {
	        PlayOneShot(Singleton<BanqueSonore>.Instance.data.comCardFocusDepleted);
        }

	/// <summary>
	/// Gives the numero of the first card bound to the name, or 999 when none is. An empty name
	/// matches the first unbound card.
	/// </summary>
	public static int Identifier(string _nom)
        {
            foreach (var pr in liste.Where(aac => _nom == aac.nom)) {
                return pr.numero;
            }

            return 999;
        }

        /// <summary>
        /// Restores only the card's name and guides from the save entry keyed by the window UUID.
        /// Null data or a missing entry leaves the fields as they are. Both guide and guideOrV get
        /// the same guide, and the tick recomputes guideOrV once the card is open.
        /// replikaGuideCible is not restored here.
        /// </summary>
        public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
        {
	        if (data == null)
		        return;
	        if (data.comCardNames.TryGetValue(wUUID, out var _cardName))
	        {
		        nom = _cardName;

		        if (nom != "")
		        {
			        guide = LyokoGuide.GetByName(nom);
			        guideOrV = LyokoGuide.GetByName(nom);
		        }
		        else
		        {
			        guide = null;
			        guideOrV = null;
		        }
	        }
        }
    }
}

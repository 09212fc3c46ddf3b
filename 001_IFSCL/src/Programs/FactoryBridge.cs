/*
 * Shows the pop-up card for a selected factory element, plays its resolve animation and charges
 * the energy cost for it. It also runs the destination button panel that previews a path from the
 * group leader, the per-type element counters on the plan, and an info panel whose title follows
 * the element's state. A resolve starts in LaunchResolve, plays an animation and finishes in
 * Anm_OnResolveComplete, which may unlock a door, hides the card and invokes the stored callback.
 * Hiding goes through HideCurrent and then AnmOnHideComplete. The TEP cost is taken up front and
 * kept in pending fields, so hiding or disabling the card before the resolve finishes gives it
 * back. LaunchResolve does nothing unless Call has already set current.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using UnityEngine.Serialization;
using UnityEngine.AddressableAssets;
using TMPro;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using IFSCL.Database;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using JetBrains.Annotations;
using PathCreation;

namespace IFSCL.Programs
{
	/// <summary>
	/// Keeps at most one card visible: Call hides every other card before showing the matching one.
	/// </summary>
	public class PopCardManager : MonoBehaviour{
		public List<PopCard> popCards = new List<PopCard>();
		public PopCard current;

		/// <summary>
		/// Unity loads values serialized under either listed name into this field.
		/// </summary>
		[FormerlySerializedAs("actionInProgress")]
		[FormerlySerializedAs("unlockInProgress")]
		public bool resolveInProgress;

		public GameObject forceFieldInfo;
		public GameObject popCardCross;

		public AudioClip sfxDoorShatter;
		public AudioClip sfxDoorUnlock;
		public AudioClip sfxPopCardShow;
		public AudioClip sfxPopCardHide;
		public AudioClip sfxHackTranslationTime;
		public AudioClip sfxPickEnergyCell;

		public FReplikaFactoryMapPrefab prg;

		/// <summary>
		/// Anm_OnResolveComplete reads this to decide whether to unlock a door, so LaunchResolve
		/// must set it before completion.
		/// </summary>
		RkInteractionType latestInteract;

		UnityEngine.Events.UnityAction onResolveComplete;

		/// <summary>
		/// Holds a payment that was charged and not yet settled. Completion clears it, and
		/// RefundPendingTEP either hands it back or drops it.
		/// </summary>
		ReplikaGuide pendingTepPayer;
		int pendingTepCost;

		public void Init(){
			foreach(PopCard _pop in popCards) _pop.gameObject.SetActive(false);
			forceFieldInfo.SetActive(false);
			popCardCross.SetActive(false);
			this.gameObject.SetActive(false); //debug
		}

		public void DisplayForceFieldInfo(bool onOff){
			forceFieldInfo.SetActive(onOff);
		}

		public PopCard GetPopCardByType(ElementTypes _pp){
			// Returns the first card whose pType matches. If none matches, it logs a critical
			// message and returns null.
			foreach(PopCard _pc in popCards.Where(delegate(PopCard _pc){ return _pc.pType == _pp; })){
				return _pc;
			}

			MSG.AffCriticalInfo("cannot find popCard of type " + _pp.ToString(), null, true); return null;
		}

		public void LaunchResolve(UnityEngine.Events.UnityAction onComplete, bool direct, RkInteractionType interactionOrigin){
			LaunchResolve(onComplete, direct, interactionOrigin, null, 0);
		}

		//direct is used for application-wide process that don't require displaying popard (eg, cannon unlock when computer full is clicked). So it's skip the Anm of displaying and so
		//also the anm reset 
		public void LaunchResolve(UnityEngine.Events.UnityAction onComplete, bool direct, RkInteractionType interactionOrigin, ReplikaGuide tepPayer, int tepCost){
			// With no current card the whole call is ignored: nothing is paid, no callback is
			// stored and nothing is animated.
			if(current != null){
				//pay now, refunded if the card is hidden before the resolve completes
				if(tepPayer != null && tepCost > 0){
					// Example: tepCost 3 calls OperateTEP(-3) now. If the card is hidden before
					// completion, RefundPendingTEP calls OperateTEP(3).
					tepPayer.OperateTEP(-tepCost);
					pendingTepPayer = tepPayer;
					pendingTepCost = tepCost;
				}

				//save the interaction anm type for Anm_OnResolveComplete(); 
				latestInteract = interactionOrigin;
				onResolveComplete = onComplete;
				// The direct path completes at once, and completion clears the pending payment, so
				// no refund can follow.
				if(direct){
					Anm_OnResolveComplete();
				}else{
					// Stays true until Anm_OnResolveComplete or AnmOnHideComplete resets it.
					// RefundPendingTEP only refunds while it is true.
					resolveInProgress = true;

					switch(latestInteract){
						// type_unlock marks the resolve as in progress but plays no animation or
						// sound here.
						case RkInteractionType.type_unlock:
							break;

						case RkInteractionType.type_shatter:
							// Passing normalizedTime 0 restarts the state from its start even if
							// it is already playing.
							current.GetComponentInChildren<Animator>().Play("popCardDoorResolveShatter", -1, 0f);
							prg.PlayOneShot(sfxDoorShatter);
							break;

						case RkInteractionType.type_validateCode:
						case RkInteractionType.type_shield:
						case RkInteractionType.type_remoteUnlockGate:
							current.GetComponentInChildren<Animator>().Play("popCardDoorResolveUnlock", -1, 0f);
							prg.PlayOneShot(sfxDoorUnlock);
							break;

						case RkInteractionType.type_server:
							current.GetComponentInChildren<Animator>().Play("popCardServerResolve", -1, 0f);
							prg.PlayOneShot(sfxHackTranslationTime);
							break;
						
						//energy cell
						case RkInteractionType.type_energyCell:
							current.GetComponentInChildren<Animator>().Play("popCardCellResolve", -1, 0f);
							prg.PlayOneShot(sfxPickEnergyCell);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Turning the cross off and on again re-enables it even when it is already shown, which
		/// restarts its animator from its default state.
		/// </summary>
		public void CallShieldedAnim(){
			popCardCross.SetActive(false);
			popCardCross.SetActive(true);
			prg.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordHide);
			prg.logicAction.PrintSentence("destructionUnavailableForceField", MSGcolor.ForceField);
		}

		//This function work is pretty much decorrelated from the resolve action itself. It's just the Unlock/Shatter function launched after a certain time
		public void Anm_OnResolveComplete(){
			// Cleared first because HideCurrent can call AnmOnHideComplete right away while
			// resolveInProgress is still true. Without this, a resolve that succeeded would be
			// refunded.
			pendingTepPayer = null;
			pendingTepCost = 0;

			switch(latestInteract){
				case RkInteractionType.type_validateCode:
				case RkInteractionType.type_shatter:
				case RkInteractionType.type_shield:
				case RkInteractionType.type_remoteUnlockGate:
					// Only these four types unlock, and they expect the linked element to carry a
					// ReplikaFactoryDoor. Server and energy cell resolves just hide the card.
					current.linkedElement.GetComponent<ReplikaFactoryDoor>().DoUnlock();
					break;
			}

			HideCurrent();
			resolveInProgress = false;

			// Invoked last, after the card is hidden and the flag is reset, so the callback can
			// open another card or start a new resolve.
			onResolveComplete?.Invoke();
		}

		/// <summary>
		/// Passing withBtnActions false shows the card without setting up the call-to-action
		/// buttons.
		/// </summary>
		public void Call(ReplikaFactoryElement _e, bool withBtnActions = true){
			PopCard _pc = GetPopCardByType(_e.elementType);
			foreach(PopCard _pc2 in popCards){
				if(_pc2 != _pc) _pc2.Hide();
			}

			gameObject.SetActive(true);
			gameObject.GetComponent<Animator>().Play("popCardShow", -1, 0f);
			prg.PlayOneShot(sfxPopCardShow);

			_pc.Show(_e);
			current = _pc;

			if(withBtnActions){
				prg.callToAction.SetBtnActions(_e, true);
			}
		}
		
		public void HideCurrent(){
			// Unity's bool conversion also treats a destroyed card as absent.
			if(current) current.Hide();
			DisplayForceFieldInfo(false);
			
			// When the object is active, the hide animation plays and cleanup waits for
			// AnmOnHideComplete. When it is inactive, the animation cannot run, so cleanup happens
			// right away.
			if(gameObject.activeSelf){
				gameObject.GetComponent<Animator>().Play("popCardHide", -1, 0f);
				prg.PlayOneShot(sfxPopCardHide);
			}else{
				//eg if we change quickly the state using swipe bloc suppression
				AnmOnHideComplete();
			}
		}


		public void AnmOnHideComplete(){
			// Runs before resolveInProgress is reset, because the refund depends on that flag
			// still being true.
			RefundPendingTEP();

			foreach(PopCard _pc in popCards){
				_pc.Hide();
			}

			resolveInProgress = false;
			gameObject.SetActive(false);
		}

		void RefundPendingTEP(){
			// Refunds only a resolve that was started and never completed. Either way the pending
			// values are cleared.
			if(pendingTepPayer != null && resolveInProgress){
				pendingTepPayer.OperateTEP(pendingTepCost);
			}
			pendingTepPayer = null;
			pendingTepCost = 0;
		}

		/// <summary>
		/// Covers deactivation from outside. After AnmOnHideComplete the pending payer is already
		/// null, so its own SetActive(false) cannot refund twice.
		/// </summary>
		void OnDisable(){
			RefundPendingTEP();
		}
	}

	public class ProgramLine : MonoBehaviour{
		public Image arrowUp, arrowDown;
		public TextMeshProUGUI verbTXT;

		/// <summary>
		/// Empty in the base class. SetVerbLine calls it after each text change so subclasses can
		/// refresh their arrows.
		/// </summary>
		public virtual void UpdateArrows(){}

		public void SetVerbLine(string c){
			verbTXT.text = c;
			UpdateArrows();
		}

		public void SetVerbLine(string c, Color _c){
			verbTXT.text = c;
			verbTXT.color = _c;
			UpdateArrows();			
		}

		[UsedImplicitly] public virtual bool HasArrows() => true;
		[UsedImplicitly] public virtual int GetCurrentLineID() => 0;
		[UsedImplicitly] public virtual int GetMaxLine() => 0;
	}

	public class FactoryDestinationArray : MonoBehaviour{
		public static FactoryDestinationArray[] arrays;

		public GameObject hoverOutline, selectionOutline, selectedAdditive;
		public FactoryDestinationBtn[] buttonsList;
		public FactoryDestinationBtn selectedButton;
		public Sprite defaultSprite;

		public int lastLevelDisplayed;

		ReplikaFactoryElement lastHoveredDestination;

		public Coroutine redrawLoopCC;

		/// <summary>
		/// Runs once when assemblies load, before any scene loads, and points the ProgramsBridge
		/// delegate at UpdateAllContents.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge() =>
			ProgramsBridge.factoryDestinationArrayUpdateAllContents = () => UpdateAllContents();

		/// <summary>
		/// Goes through the map program's graph to reach its destination array, not through the
		/// static arrays field.
		/// </summary>
		public static void UpdateAllContents() => 
			ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.destinationArray.UpdateArrayContent();

		public void UpdateArrayContent(int levelOrigin = -99){
		}

		/// <summary>
		/// Without a group leader the click does nothing.
		/// </summary>
		public void OnBtnClick(FactoryDestinationBtn _btn){
			if(ReplikaGuide.groupLeader != null){
				ReplikaGuide.groupLeader.SetObjectif(_btn.factoryElement);
			}
		}

		/// <summary>
		/// Clears the selection when there is no leader or no objective. If the objective matches
		/// no button, it only warns, and the previous selectedButton is kept.
		/// </summary>
		public void SelectBtn_FromGroupLeaderObjective(){
			if(ReplikaGuide.groupLeader == null || ReplikaGuide.groupLeader.objectif == null){
				selectedButton = null;
				return;
			}

			foreach(FactoryDestinationBtn _btn in buttonsList){
				if(_btn.factoryElement == ReplikaGuide.groupLeader.objectif){
					Debug.Log("found button " + _btn.name + " for replikaGuideObjective " + ReplikaGuide.groupLeader.objectif.name);
					selectedButton = _btn;
					return;
				}
			}

			Debug.LogWarning("couldn't find button corresponding to the objective of the leader");
			return;
		}

		public void UpdateDestinationDisplay(){
			selectedAdditive.SetActive(false);
			selectionOutline.SetActive(false);
		}

		/// <summary>
		/// Skips empty buttons (still showing the default sprite) and a panel made
		/// non-interactable. Any running loop is stopped before a new one starts, so only one
		/// redraw loop runs at a time.
		/// </summary>
		public void OnBtnHover(GameObject _g){
			if(_g.GetComponent<FactoryDestinationBtn>().icon.sprite == defaultSprite) return; //Ne pas afficher le hover pour les boutons vides
			if(!this.GetComponent<CanvasGroup>().interactable) return; //disable hover outline if the whole panel is disabled for terminal-mode 

			hoverOutline.SetActive(true);
			hoverOutline.transform.localPosition = _g.transform.localPosition;

			lastHoveredDestination = _g.GetComponent<FactoryDestinationBtn>().factoryElement;
			if(redrawLoopCC != null) StopCoroutine(redrawLoopCC);
			redrawLoopCC = StartCoroutine(DrawLoop());
		}

		/* #1_setThe START point of the path in PathManager
			1) navAgent origin
			2) navAgent targeted roomDoor's entrance OR interior (if it's locked)
		*/
		public IEnumerator DrawLoop(){
			// Redraws every 0.05 s so the path follows the moving leader. The loop ends when
			// OnBtnExit nulls lastHoveredDestination or the group leader becomes null.
			while(lastHoveredDestination != null && ReplikaGuide.groupLeader != null){
				// For a locked door, the path ends at its interior position if the leader is
				// already in that room, and at its entrance otherwise.
				if(lastHoveredDestination.cached_relatedRoomDoor != null && lastHoveredDestination.cached_relatedRoomDoor.IsLocked()){
					/* #2_setThe END point of the path in PathManager */
					//2.1 navAgent is in this room (ie it's original destination) => interiorPos
					if(ReplikaGuide.groupLeader.currentRoom != null && ReplikaGuide.groupLeader.currentRoom.door == lastHoveredDestination.cached_relatedRoomDoor){
						ReplikaFactoryMap3D.instance.pathDrawer.DrawPath(ReplikaGuide.groupLeader.transform.position, lastHoveredDestination.cached_relatedRoomDoor.interiorPos.transform.position, false, true);
					}
					//2.2 no => entrance
					else{
						ReplikaFactoryMap3D.instance.pathDrawer.DrawPath(ReplikaGuide.groupLeader.transform.position, lastHoveredDestination.cached_relatedRoomDoor.entrancePos.transform.position, false, true);
					}
				}
				//2.3 Aussi possible que la destination du hover soit une room (donc closed via mur), donc on l'affiche aussi
				else{
					// A room closed by walls, or an unlocked destination, is drawn straight to the
					// element's own position.
					ReplikaFactoryMap3D.instance.pathDrawer.DrawPath(ReplikaGuide.groupLeader.transform.position, lastHoveredDestination.transform.position, false, true);
				}

				yield return new WaitForSeconds(.05f);
			}
		}

		/// <summary>
		/// Stops the loop before clearing the target and hiding the paths, so no redraw follows the
		/// hide.
		/// </summary>
		public void OnBtnExit(){
			hoverOutline.SetActive(false);
			if(redrawLoopCC != null) StopCoroutine(redrawLoopCC);
			lastHoveredDestination = null;
			ReplikaFactoryMap3D.instance.pathDrawer.HidePaths();
		}

		/// <summary>
		/// Throws if buttonsList has fewer entries than the index used.
		/// </summary>
		public void DBG_SelectBtn0(){
			OnBtnClick(buttonsList[0]);
		}

		public void DBG_SelectBtn1(){
			OnBtnClick(buttonsList[1]);
		}
	}

	public class FactoryDestinationBtn : MonoBehaviour{
		public ReplikaFactoryElement factoryElement;
		public Image icon; //Image++ ou <thumbnail>
		public Image bg; //Image++ ou <thumbnail>

		public bool isForTerminal;
		public int terminalID = -1;
	}

	public class FactoryPlanElementCounter : MonoBehaviour{
		public Image icon;
		public GameObject bg;
		public GameObject btn;
		public GameObject outline;
		public TextMeshProUGUI contentTXT;

		public ElementTypes e;
		public bool normalEnemiesCounter;
		public bool translatedEnemiesCounter;

		public Sprite bgSpriteDefault;
		public Sprite bgSpriteWarning;
		
		public int lastIndexScroll = -1;

		/// <summary>
		/// An epsilon counter never shows a count, only the icon, tinted to the text colour.
		/// </summary>
		public void Awake(){
			if(e == ElementTypes.epsilon){
				icon.color = contentTXT.color;
				contentTXT.text = "";
			}
		}

		/// <summary>
		/// Counters flagged for enemies are left untouched. Example: 5 elements with 2 destroyed
		/// shows "3/5". With all 5 destroyed it shows "x" on the warning background, and epsilon
		/// also gets the "x".
		/// </summary>
		public void UpdateContent(){
			int _nbTotal = 0;

			if(!normalEnemiesCounter && !translatedEnemiesCounter){
				_nbTotal = ReplikaFactoryAsset.instance.GetAllElementsOfType(this.e).Length;

				// With zero elements only the outline stays visible. The background, button, text
				// and icon are hidden.
				outline.SetActive(_nbTotal == 0);

				bg.SetActive(_nbTotal != 0);
				btn.SetActive(_nbTotal != 0);
				contentTXT.gameObject.SetActive(_nbTotal != 0);
				icon.gameObject.SetActive(_nbTotal != 0);

				if(_nbTotal != 0){
					int _nbDestroyed = ReplikaFactoryAsset.instance.GetAllElementsOfType_OnlyDestroyed(this.e).Length;
					int _nbNotDestroyed = ReplikaFactoryAsset.instance.GetAllElementsOfType_OnlyNonDestroyed(this.e).Length;

					if(_nbDestroyed == _nbTotal) bg.GetComponent<Image>().sprite = bgSpriteWarning;
					else bg.GetComponent<Image>().sprite = bgSpriteDefault;

					icon.color = contentTXT.color;
					if(_nbDestroyed == _nbTotal){
						contentTXT.text = "x";
					}
					else if(e == ElementTypes.epsilon){
						contentTXT.text = "";
					}
					else{
						contentTXT.text = _nbNotDestroyed.ToString() + "/" + _nbTotal.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Each click moves the camera to the next element of this type. lastIndexScroll starts at
		/// -1, so with 3 elements successive clicks pick 0, 1, 2 and then wrap to 0.
		/// </summary>
		public void OnClick(){
			if(normalEnemiesCounter || translatedEnemiesCounter){
				return;
			}

			lastIndexScroll ++;

			ReplikaFactoryPlan3D.instance.rtsCam.EndFollow();
			ReplikaFactoryElement[] _all = ReplikaFactoryAsset.instance.GetAllElementsOfType(this.e);

			if(_all.Length > 0){
				// Also resets the index when the list has shrunk below it.
				if (lastIndexScroll > _all.Length-1) lastIndexScroll = 0;
				ReplikaFactoryElement _e = _all[lastIndexScroll];
				//cam
				ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.TryScrollPlan(_e.factoryLevel);
				ReplikaFactoryPlan3D.instance.rtsCam.Follow(_e.transform);
			}
		}
	}

	public class FactoryPlanElementInfo : MonoBehaviour{
		[SerializeField] TextMeshProUGUI titleTXT;
		/// <summary>
		/// Holds state codes 0 to 5 as computed in Update. -1 makes the next Update rewrite the
		/// title.
		/// </summary>
		int lastTitleState = -1; //Store the destroyed/not-destroyed state of the element
		[SerializeField] TextMeshProUGUI descrTXT;

		[SerializeField] ReplikaFactoryElement elementCache;
		[SerializeField] ReplikaFactoryDestructibleLink stateCache;
		ReplikaFactoryDoor doorCache;
		string lastTitleLangage;

		/// <summary>
		/// A null element, or a type of none or scannablePlanExterior, closes the panel. Direct
		/// mode jumps the minimise animation to its end and deactivates the object. Otherwise the
		/// animation plays from its default start and the object stays active.
		/// </summary>
		public void Display(ReplikaFactoryElement rkElement, bool direct=true){
			if(rkElement == null || rkElement.elementType == ElementTypes.none || rkElement.elementType == ElementTypes.scannablePlanExterior){ //scannable exterior used in map3d
				if(direct){
					if(gameObject.activeInHierarchy){
						this.GetComponent<Animator>().Play("rkPlan_infoDescriptorMin", -1, 1f);
					}
					gameObject.SetActive(false);
				}else{
					//I don't know how to check if the anm hasn't already been played, so I force it either way
					if(gameObject.activeInHierarchy){
						this.GetComponent<Animator>().Play("rkPlan_infoDescriptorMin");
					}
				}
				// With elementCache null, Update returns straight away, so the title stops
				// changing.
				stateCache = null;
				elementCache = null;
				doorCache = null;
				lastTitleState = -1;
				return;
			}

			gameObject.SetActive(true);

			elementCache = rkElement;
			titleTXT.text = rkElement.nomTraduit;
			descrTXT.text = GetDescr();

			if(rkElement.GetComponent<ReplikaFactoryDestructibleLink>() != null){
				stateCache = rkElement.GetComponent<ReplikaFactoryDestructibleLink>();
			}else{
				stateCache = null;
			}

			// The door is fetched lazily in Update, and resetting lastTitleState makes that Update
			// rewrite the title for the new element.
			doorCache = null;
			lastTitleState = -1;
		}

		string GetDescr(){
			return MSG.GetSentence(elementCache.elementType.ToString() + "DESCR");
		}

		public void OnClickHide(){
			Display(null, direct:false);
		}

		/// <summary>
		/// Works out a state code each frame but rewrites the title only when that code or the game
		/// language has changed.
		/// </summary>
		public void Update(){
			if(elementCache == null) return;
			
			int _currentState;
			if(elementCache.elementType == ElementTypes.porteEntree){
				// An entrance door that is not destroyed reports locked (0) or open (1). A
				// destroyed one reports 2.
				if(stateCache == null || (stateCache != null && !stateCache.destroyed)){
					if(doorCache == null) doorCache = elementCache.GetComponent<ReplikaFactoryDoor>();
					_currentState = (doorCache.IsLocked()) ? 0 : 1;
				}else{
					//destroyed
					_currentState = 2;
				}
			}else{
				if(stateCache != null){
					if(stateCache.destroyed){
						//destroyed
						_currentState = 2;
					}else if(stateCache.forceFieldState == ForceFieldState.activated){
						//protected
						_currentState = 3;
					}else{
						//neither destroyed > just the normal state
						_currentState = 4;
					}
				}else{
					//just show the normal state
					_currentState = 5;
				}
			}

			// Comparing the language too makes a language switch re-translate the title even when
			// the state is unchanged.
			if(_currentState == lastTitleState && VarG.langage == lastTitleLangage) return;
			lastTitleState = _currentState;
			lastTitleLangage = VarG.langage;

			switch(_currentState){
				case 0: //porte fermé
					titleTXT.text = elementCache.nomTraduit + " - " + MSG.GetWord("closed");
					break;
				case 1: //porte ouverte
					titleTXT.text = elementCache.nomTraduit + " - " + MSG.GetWord("opened");
					break;
				case 2: //Détruit
					titleTXT.text = elementCache.nomTraduit + " - " + MSG.GetWord("stateDestroyed");
					break;
				case 3: //forcefield
					titleTXT.text = elementCache.nomTraduit + " - " + MSG.GetWord("stateProtected");
					break;
				case 4: //fonctionne
					titleTXT.text = elementCache.nomTraduit + " - " + MSG.GetWord("stateWorking");
					break;
				// Code 5, an element with no destructible link, shows only the translated name.
				default:
					titleTXT.text = elementCache.nomTraduit;
					break;			
			}
		}
	}
}

/*
 * Shows markers for real-world units on the 3D global map. Each PhoneGuide tracks one RealUnit and
 * sits in a static list, and other code reaches the static calls through ProgramsBridge delegates.
 * UpdateAllTimers ticks every guide: it rescales the guide by camera distance, recolours it from
 * the unit's state, refreshes visibility and picks a world target. Update then moves each visible
 * guide every frame. The resize tweens set the resizing flag so the distance scaling leaves scale
 * alone, and selection goes through GlobalMap3D.selectedGameObject and the PrgGMap program.
 */
using UnityEngine;
using IFSCL.Programs;
using DG.Tweening;
using IFSCL.RealWorld;
using System.Collections.Generic;
using IFSCL.VirtualWorld;
using EvdevoTools;
using TMPro;
using UnityEngine.UI;
using System.Linq;

namespace IFSCL.UI{
public class PhoneGuide : GmapObject{
	/// <summary>
	/// Static registry for every guide. CreateNew adds to it, RazALL_phones only empties the list
	/// and does not destroy the guide objects, and the static loops and Get all read it.
	/// </summary>
	public static List<PhoneGuide> phoneGuideListe = new List<PhoneGuide>();
    public RealUnit realUnitRef;
    public PhoneColors currentColor = PhoneColors.normal;
    public string nom = "unnamed";
    public PhoneGuideCard card;
    public bool resizing = false;
    public bool init = false;
    public Animator animator;
    public _2dxFX_ColorChange changeHue;
    public SpriteRenderer bgSprite;
    bool completeInit=false;
    public GameObject selectionCircle;
    public GameObject container;
    public GlobalMapLocationTarget _mapLocTarget;
    /// <summary>
    /// Starts true, so Update does not move a guide until UpdateTimer has found a world target. For
    /// player units UpdateTimer returns before assigning it, so it stays at its previous value.
    /// </summary>
    bool isMapLocTargetNull = true;

    /// <summary>
    /// Runs once after assemblies load, before any scene, so the bridge delegates exist before
    /// other code calls them.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
    static void RegisterProgramsBridge() {
        ProgramsBridge.phoneGuideRazAllPhones = () => RazALL_phones();
        ProgramsBridge.phoneGuideUpdateAllTimers = () => UpdateAllTimers();
        ProgramsBridge.phoneGuideCancelAllMoves = () => CancelAllMoves();
        ProgramsBridge.createPhoneGuide = (_nom, _ru) => CreateNew(_nom, _ru);
    }

    public static PhoneGuide CreateNew(string NOM, RealUnit _realUnit){
		// The prefab is loaded through GameSceneData and must carry a PhoneGuide component, or pg
		// is null and every following line throws.
		PhoneGuide pg = (GameObject.Instantiate(GameSceneData.ResourcesLoadReplacement("PhoneGuidePrefab")) as GameObject).GetComponent<PhoneGuide>();

        pg.nom=NOM;
        pg.name = "phoneGuide " + pg.nom;
        pg.realUnitRef = _realUnit;
        if(phoneGuideListe.Contains(pg)){}
        else phoneGuideListe.Add(pg);

        //Lier à sa caméra
        pg.GetComponentInChildren<FaceCam>(true).camLink = GlobalMap3D.instance.rtsCam.GetComponent<Camera>();
        // Both the billboard and the click-to-follow behaviour are tied to the global map's RTS
        // camera. SetFacingCam can later retarget the billboards.
        pg.GetComponent<RTSCam.FollowOnClick>().SetRtsCamera(GlobalMap3D.instance.rtsCam);

        // Every new guide's unit starts with obj_Factory as its last reached objective.
        pg.realUnitRef.objectifLastReached = RealObjectif.GetByName("obj_Factory");
        //Initialisation
        pg.transform.SetParent(GlobalMap3D.instance.phonesContainer);
        pg.transform.localPosition = Vector3.zero;
		// The card shows the unit's translated name and stays hidden until this guide is the
		// selected object in UpdateTimer.
		pg.card.SetText(pg.realUnitRef.nomTraduit);
        pg.card.Hide();
        pg.CompleteInit();
        pg.selectionCircle.SetActive(false);
        // Starting at scale zero keeps the guide invisible until a ResizeUpAll tween or the
        // distance scaling in UpdateTimer gives it a size.
        pg.transform.localScale = Vector3.zero;
        pg.CheckVisibility();
		

		return pg;
	}

    public void CheckVisibility()
    {
        if(!completeInit) CompleteInit();
        // Any one of these conditions hides the container. Hiding the container rather than the
        // guide's own GameObject keeps Update and UpdateTimer running, so the guide reappears once
        // the condition clears.
        if (realUnitRef.IsPerdu() || realUnitRef.GetLocation(false) == LocationProperty.CITY_ARCHIVES || realUnitRef.GetWorld() == WorldType.INEXISTANT || !realUnitRef.IsOnEarth() || realUnitRef.isPlayer
            || realUnitRef.character == CharacterBase.FRANKIE || realUnitRef.character == CharacterBase.ODD
            || LyokoGuerrier.IsLyokoGuerrier(realUnitRef.character) && !LyokoGuerrier.GetByCharacter(realUnitRef.character).IsInTeam())
        {
            container.SetActive(false);
            return;
        }

        container.SetActive(true);
    }

    public static void RazALL_phones	(){
		phoneGuideListe.Clear();
    }

    public static void CancelAllMoves(){
        Debug.Log("PHONEGUIDE/  CancelAllMoves");
        foreach (PhoneGuide pg in phoneGuideListe){
            DOTween.Kill(pg);
        }
    }

    /// <summary>
    /// Resets the guide to the normal blue look (hue 330, sorting order 50). The collider setup is
    /// wrapped in a TriggerCollider check, so repeated calls never add duplicate components.
    /// </summary>
    void CompleteInit(){
        completeInit=true;
        changeHue._HueShift = 330;
        card.SetBlue();
        currentColor = PhoneColors.normal;
        bgSprite.sortingOrder = 50;

        if(!GetComponent<TriggerCollider>()){
            TriggerCollider trigger = gameObject.AddComponent<TriggerCollider>();

            MeshCollider meshC = gameObject.AddComponent<MeshCollider>();
            // Unity only lets a MeshCollider act as a trigger when it is convex.
            meshC.convex = true;
            meshC.isTrigger = true;

            trigger.linkedGmapObject = this;
            gameObject.layer = LayerMask.NameToLayer("Triggers");
        }

        init = true;
    }

    /// <summary>
    /// Colour priority is blocked (orange, hue 135), then lost, archived or nowhere (grey,
    /// saturation 0), then off Earth (green, hue 0), then normal (blue, hue 330). Each branch
    /// changes the look and replays the appear animation only when the state changes, so repeated
    /// ticks don't restart it.
    /// </summary>
    void CheckColor(){
        if(realUnitRef!=null && container.activeSelf){
            
            bool isBlocked = LyokoGuerrier.IsLyokoGuerrier(realUnitRef.character) && LyokoGuerrier.GetByCharacter(realUnitRef.character).blockingProfile.GetBloqueur() != null;
            if(isBlocked == true){
                if(currentColor!=PhoneColors.blocked){
                    changeHue._HueShift = 135;
                    changeHue._Saturation = 1;
                    if(gameObject.activeInHierarchy) animator.Play("phoneGuideAppear", -1, 0);
                    card.SetOrange();
                    currentColor=PhoneColors.blocked;
                }
            }
            else if(realUnitRef.IsPerdu() || realUnitRef.GetWorld() == WorldType.INEXISTANT || realUnitRef.GetLocation(false)==LocationProperty.CITY_ARCHIVES){
                if(currentColor!=PhoneColors.dead){
                    changeHue._HueShift = 0;
                    changeHue._Saturation = 0;
                    if (gameObject.activeInHierarchy) animator.Play("phoneGuideAppear", -1, 0);
                    card.SetGrey();
                    currentColor = PhoneColors.dead;
                }
            }
            else if (!realUnitRef.IsOnEarth())
            {
                if(currentColor!=PhoneColors.lyoko){
                    changeHue._HueShift = 0;
                    changeHue._Saturation = 1;
                    if (gameObject.activeInHierarchy) animator.Play("phoneGuideAppear", -1, 0);
                    card.SetGreen();
                    currentColor = PhoneColors.lyoko;
                }
            }
            else
            {
                if (currentColor!=PhoneColors.normal)
                {
                    changeHue._HueShift = 330;
                    changeHue._Saturation = 1;
                    if (gameObject.activeInHierarchy) animator.Play("phoneGuideAppear", -1, 0);
                    card.SetBlue();
                    currentColor = PhoneColors.normal;
                }
            }
        }
    }
    
    // !   CAMERA
    public static void SetFacingCam(Camera cam){
        foreach (PhoneGuide phoneGuide in phoneGuideListe){
            phoneGuide.GetComponentInChildren<FaceCam>(true).camLink = cam;
        }
    }

    
    // DIVERS
    public static PhoneGuide Get(string nomRecherche){
        // Returns the first guide whose nom matches, or null. Duplicate names resolve to the
        // earliest created guide.
        return phoneGuideListe.FirstOrDefault(pg=>pg.nom==nomRecherche);
	}

    public static void ResizeUpAll(){
        Debug.Log("PHONEGUIDE/ PhoneGuides_ResizeUpAll");
        foreach (PhoneGuide pg in phoneGuideListe)
        {
            pg.resizing = true;
            pg.CheckVisibility();
            pg.gameObject.transform.DOKill();
            // DOKill stops any running scale tween first, for example an unfinished ResizeDownAll.
            // Resizing stays true until the tween completes, so UpdateTimer does not override the
            // tween's scale.
            pg.gameObject.transform.DOScale(1,0.5f).OnComplete(()=> pg.resizing=false);
		}
	}

    public static void ResizeDownAll(){
        Debug.Log("PHONEGUIDE/ PhoneGuides_ResizeDownAll");
	    foreach (PhoneGuide pg in phoneGuideListe)
        {
            pg.resizing=true;
            pg.gameObject.transform.DOKill();
            // Nothing here clears resizing, so after shrinking the guides stay at scale 0 with
            // distance scaling off until a ResizeUpAll tween completes.
            pg.gameObject.transform.DOScale(0,2f).OnComplete(()=>pg.CheckVisibility());
		}
	}

	/// <summary>
	/// Skipped when there is no RTS camera, because UpdateTimer measures distance to it, and also
	/// while the FENLEREN white screen is on.
	/// </summary>
	public static void UpdateAllTimers(){
        if(GlobalMap3D.instance.rtsCam == null) return;
        if(FenlerenCore.IsWhiteOn()) return;

        foreach (PhoneGuide pg in phoneGuideListe)
        {
			pg.UpdateTimer();
		}
	}

    /// <summary>
    /// One tick of per-guide logic called from UpdateAllTimers. It needs an assigned unit, a
    /// finished CompleteInit and an active GameObject.
    /// </summary>
    void UpdateTimer(){
        if (realUnitRef == null || !init || !gameObject.activeSelf) return;
        
        // Scale drops by one unit per 100 units of distance from the camera, from a base of 6: at
        // 200 units the scale is 4, and at 500 it is 1.
        if (!resizing) transform.localScale = new Vector3(6, 6, 6) - Vector3.one * (Vector3.Distance(gameObject.transform.position, GlobalMap3D.instance.rtsCam.transform.position) / 100);
        // Only the selected guide shows its card and pushes its unit's world to the map outlines.
        // It also raises its sorting order to 51 so it draws above the others at 50.
        if(GlobalMap3D.selectedGameObject==this){
            bool _isInFutureLyoko = realUnitRef.GetWorld() == WorldType.FUTUR;
            bool _isInSectorOmega = realUnitRef.GetWorld() == WorldType.OMEGA;
            bool _isInForest = realUnitRef.GetWorld() == WorldType.FORET;
            bool _isInMountain = realUnitRef.GetWorld() == WorldType.MONTAGNES;
            bool _isInIceDesert = realUnitRef.GetWorld() == WorldType.DESERT_GLACE;
            GlobalMap3D.instance.UpdateOutlines(_isInSectorOmega, _isInForest, _isInFutureLyoko, _isInMountain, _isInIceDesert);
            card.DoUpdate();
            bgSprite.sortingOrder = 51;
        }
        else{
            card.Hide();
        }

        CheckColor();
        CheckVisibility();

        // The world target is refetched every tick. Player units return right after this, before
        // isMapLocTargetNull and the moving animation are updated.
        _mapLocTarget = GlobalMapLocationTarget.GetByWorld(realUnitRef.GetWorld());
        if (realUnitRef.isPlayer) return;
        
        isMapLocTargetNull = _mapLocTarget == null;
        
        if (container.activeSelf && !isMapLocTargetNull)
        {
            // The moving animation plays only while the unit is on Earth.
            animator.SetBool("isMoving",realUnitRef.GetWorld()==WorldType.EARTH);
        }
	}

    public void Update(){
        // Movement happens only while the guide is visible and the last tick found a world target.
        if (!container.activeSelf || isMapLocTargetNull) return;

        UpdatePos();
    }

    /// <summary>
    /// Position priority is the unit's linked map item, then, on Earth, the unit's realGuide or
    /// nonePos. Otherwise it uses the world target, or nonePos if there is none.
    /// </summary>
    void UpdatePos()
    {
        if (this.realUnitRef.realMapItemLink != null)
        {
            transform.position = this.realUnitRef.realMapItemLink.GetPosition();
        }
        else if (this.realUnitRef.GetWorld() == WorldType.EARTH)
        {
            if (this.realUnitRef.realGuide != null)
            {
                transform.position = this.realUnitRef.realGuide.transform.position;
            }
            else
            {
                transform.position = GlobalMapLocationTarget.nonePos;
            }
        }
        else if (_mapLocTarget != null)
        {
            transform.position = this._mapLocTarget.transform.position;
        }
        else
        {
            transform.position = GlobalMapLocationTarget.nonePos;
        }
    }

    public void SelectFromCommand(){
        // Treated as a left click, so selecting by command follows the same select/deselect toggle
        // as the mouse.
        OnMouseDownRaycast(false, false, true);
    }

    /// <summary>
    /// Acts only when this guide is the selected object. It clears the selection and tells PrgGMap
    /// to return to the PLAYER_TEAM view.
    /// </summary>
    public override void OnDeselect()
    {
        if (GlobalMap3D.selectedGameObject == this)
        {
            GlobalMap3D.SetSelectedObject(null);
            ProgramsF.GetA_SC<PrgGMap>().OnObjectDeselected(GlobalMapViewType.PLAYER_TEAM);
            mouseOver = false;
        }
    }

    public override void SelectionFeedbackUpdate(bool forceFalse = false)
    {
        selectionCircle.SetActive(GlobalMap3D.selectedGameObject == this && forceFalse == false);
    }

    public override void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft)
    {
        if (isLeft)
        {
            SelectOrDeselect(true);
        }
    }

    public override void OnMouseOverRaycast(){

        // Hover is ignored while already hovered or while the map view type equals gType.
        if (mouseOver || ProgramsF.GetA_SC<PrgGMap>().mapViewType == gType) return;
        base.OnMouseOverRaycast();
    }

    public void SelectOrDeselect(bool _withSound){
        // Hidden guides can be neither selected nor deselected.
        if (!container.activeSelf) return;

        if (GlobalMap3D.selectedGameObject == this)
        {
            OnDeselect();
        }
        else
        {
            // Selecting starts the camera follow, then registers the selection with PrgGMap, with
            // a sound if requested.
            GetComponent<RTSCam.FollowOnClick>().OnMouseDown();
            ProgramsF.GetA_SC<PrgGMap>().OnObjectSelected(this, _withSound);
        }

        // After either path, other city objects are deselected and this guide's selection circle
        // is refreshed.
        CityObject.DeselectAllOthers(null);
        SelectionFeedbackUpdate();
    }
}
}

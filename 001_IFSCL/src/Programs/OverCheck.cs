/*
 * Tracks pointer hover and drag on a program window's border or on a map view's raw collider, and
 * keeps the map cursor and camera control in step with them. At Start, a window border takes its
 * program and content from its Fenetre, while content with a raw collider switches that collider
 * off until hovered. On enter, a map view that isn't being dragged shows the shared map cursor
 * and, for most views, unlocks camera control; on exit the cursor goes off and most views lock
 * their camera again. Drag start sets a static per-map flag, and drag end clears those flags and
 * resets each map's camera lock. The flags are static, so all instances share them.
 */
namespace IFSCL.Programs
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    //Programs Overcheck MASTER
    public class OverCheck : MonoBehaviour, IOverCheckView
    {
        /// <summary>
        /// True between pointer enter and exit; exposed read-only through IOverCheckView.
        /// </summary>
        public bool isOver;
        public FContentPrefab graphContentRef;
        public ProgramsF programRef;
        /// <summary>
        /// Static map-cursor flag shared by all instances, written through SetCursorCarte and read
        /// through the bridge delegate registered below.
        /// </summary>
        public static bool cursorCarte = false;
        /// <summary>
        /// Per-map flags that are true while a border or collider of that map is being dragged;
        /// while one is set, hovering that map neither shows the cursor nor turns its collider on.
        /// </summary>
        public static bool dragBorders_MazeMap;
        public static bool dragBorders_NMap;
        public static bool dragBorders_GMap;
        public static bool dragBorders_VMap;
        public static bool dragBorders_TMap;
        public static bool dragBorders_ReplikaFactoryPlan;
        public static bool dragBorders_AelitaVisual;
        public static bool dragBordersOfSMap;
        public static bool dragBordersOfSkidControl;
        [SerializeField] private bool isRawCollider = false; //raw collider -> objet de descente de la desactivation du Box.
        public bool isWindowBorder = false; //is referenced by Fenetre(prefab bordure de fenetre)

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // Registered before the first scene loads, so the bridge can read cursorCarte from the
            // start.
            ProgramsBridge.overCheckCursorCarte = () => cursorCarte;
        }

        bool IOverCheckView.isOver => isOver;

        public void Start()
        {
            // A window border takes its program and content from its Fenetre; any other holder is
            // expected to carry an FContentPrefab, which is read straight away.
            if (GetComponent<Fenetre>())
            {
                programRef = GetComponent<Fenetre>().programLink;
                graphContentRef = GetComponent<Fenetre>().content;
                isWindowBorder = true;
            }
            else
            {
                graphContentRef = GetComponent<FContentPrefab>();
                if (graphContentRef.rawCollider != null)
                {
                    // The raw collider starts off and only OnPointerEnter turns it back on.
                    isRawCollider = true;
                    graphContentRef.rawCollider.enabled = false;
                }
            }

            // These handlers implement no pointer interfaces and take no event arguments, so they
            // depend on an EventTrigger; a missing one is reported.
            if (GetComponent<EventTrigger>() == null)
            {
                MSG.AffCriticalInfo("missing eventTrigger for overCheck", gameObject, true);
            }
        }

        public void OnPointerEnter()
        {
            isOver = true;

            //VIRTUAL MAP       
            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgVirtualMap>().graph)
            {
                // Virtual map: the cursor shows only if TryDisplayMapCursor accepts the drag flag
                // and locate mode, and the camera lock is left unchanged here.
                if (ProgramsF.GetA_SC<PrgVirtualMap>().TryDisplayMapCursor(dragBorders_VMap, ProgramsF.GetA_SC<PrgVirtualMap>().locateMode))
                {
                    SetCursorCarte(true);
                }
            }

            //NETHACK
            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph)
            {
                if (ProgramsF.GetA_SC<PrgReplikaFactoryMap>().TryDisplayMapCursor(dragBorders_TMap))
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }

                // Turns back on the collider that Start switched off, unless this map is being
                // dragged.
                graphContentRef.rawCollider.enabled = !dragBorders_TMap;
            }

            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph)
            {
                if (ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().TryDisplayMapCursor(dragBorders_ReplikaFactoryPlan))
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }

                graphContentRef.rawCollider.enabled = !dragBorders_ReplikaFactoryPlan;
            }

            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgCarthageSensors>().graph)
            {
                if (ProgramsF.GetA_SC<PrgCarthageSensors>().TryDisplayMapCursor(dragBorders_MazeMap))
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }

                graphContentRef.rawCollider.enabled = !dragBorders_MazeMap;
            }

            // Unlike the other maps, this one is looked up with GetA_LP, and the cursor depends on
            // its drag flag alone.
            if (isRawCollider && graphContentRef == ProgramsF.GetA_LP<PrgNetHack>().graph)
            {
                if (!dragBorders_NMap)
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }

                graphContentRef.rawCollider.enabled = !dragBorders_NMap;
            }

            //GENERAL MAP        
            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgGMap>().graph)
            {
                // The general map also stays without a cursor in locate mode, and its collider
                // follows the same two conditions.
                if (!dragBorders_GMap && !ProgramsF.GetA_SC<PrgGMap>().locateMode)
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }
                graphContentRef.rawCollider.enabled = !dragBorders_GMap && !ProgramsF.GetA_SC<PrgGMap>().locateMode;
            }

            //Sea map    
            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgSeaMap>().graph)
            {
                if (!dragBordersOfSMap)
                {
                    SetCursorCarte(true);
                }
                graphContentRef.rawCollider.enabled = !dragBordersOfSMap;
            }


            //Skid Control
            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgSkidControl>().graph)
            {
                if (!dragBordersOfSkidControl)
                {
                    SetCursorCarte(true);
                }
                graphContentRef.rawCollider.enabled = !dragBordersOfSkidControl;
            }

            if (isRawCollider && graphContentRef == ProgramsF.GetA_SC<PrgVisuelAelita>().graph)
            {
                // The Aelita view updates cursor and camera but leaves its raw collider off.
                if (!dragBorders_AelitaVisual)
                {
                    graphContentRef.link.LockCamControl(false);

                    SetCursorCarte(true);
                }
            }

            // Combat content only gets its raw collider on, with no cursor or camera change.
            if (isRawCollider && graphContentRef.GetType() == typeof(FCombatPrefab))
            {
                graphContentRef.rawCollider.enabled = true;
            }
        }

        public void OnPointerExit()
        {
            isOver = false;

            if (isRawCollider)
            {
                // Leaving any of these views locks its camera and drops the map cursor.
                if (graphContentRef == ProgramsF.GetA_SC<PrgVirtualMap>().graph
                    || graphContentRef == ProgramsF.GetA_LP<PrgNetHack>().graph
                    || graphContentRef == ProgramsF.GetA_SC<PrgGMap>().graph
                    || graphContentRef == ProgramsF.GetA_SC<PrgVisuelAelita>().graph
                    || graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph
                    || graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph
                    || graphContentRef == ProgramsF.GetA_SC<PrgCarthageSensors>().graph)
                {
                    graphContentRef.link.LockCamControl(true);
                    SetCursorCarte(false);
                }

                // Sea map and skid control only drop the cursor; skid control is looked up by the
                // VIRTUAL OS here.
                if (graphContentRef == ProgramsF.GetA_SC<PrgSeaMap>().graph
                    || graphContentRef == ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.VIRTUAL).graph)
                {
                    SetCursorCarte(false);
                }


                // Every raw collider goes off on exit, back to the state set at Start.
                graphContentRef.rawCollider.enabled = false;
            }
        }


        //================
        //EVENTS TRIGGERS
        //================

        public void SetCursorCarte(bool onOff)
        {
            if (onOff)
            {
                cursorCarte = true;
            }
            else
            {
                cursorCarte = false;
            }

            // The cursor manager re-evaluates right away so the new flag takes effect.
            UI.CursorManager.Check();
        }

        public void OnBeginDrag()
        {
            // Only borders and raw colliders start map drags. A border matches by its program and
            // a collider by its graph, and each match sets that map's drag flag and locks its
            // camera.
            if (isRawCollider || isWindowBorder)
            {
                if (programRef == ProgramsF.GetA_LP<PrgNetHack>() || graphContentRef == ProgramsF.GetA_LP<PrgNetHack>().graph)
                {
                    dragBorders_NMap = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgGMap>() || graphContentRef == ProgramsF.GetA_SC<PrgGMap>().graph)
                {
                    dragBorders_GMap = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgVirtualMap>() || graphContentRef == ProgramsF.GetA_SC<PrgVirtualMap>().graph)
                {
                    dragBorders_VMap = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgReplikaFactoryPlan>() || graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph)
                {
                    dragBorders_ReplikaFactoryPlan = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgReplikaFactoryMap>() || graphContentRef == ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph)
                {
                    dragBorders_TMap = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgCarthageSensors>() || graphContentRef == ProgramsF.GetA_SC<PrgCarthageSensors>().graph)
                {
                    dragBorders_MazeMap = true;
                    graphContentRef.link.LockCamControl(true);
                }

                if (programRef == ProgramsF.GetA_SC<PrgVisuelAelita>() || graphContentRef == ProgramsF.GetA_SC<PrgVisuelAelita>().graph)
                {
                    dragBorders_AelitaVisual = true;
                    graphContentRef.link.LockCamControl(true);
                }
            }
        }

        public void OnEndDrag()
        {
            // An end event while the left button is still down is ignored, so the drag state
            // survives it.
            if (Input.GetMouseButton(0))
            {
                Debug.Log("endDrag cancelled, still having left button pressed");
                return;
            }

            EvdevoTools.DebugLogList.LogCursor($"SetCursorState from OverCheck");

            // The cursor is rechecked here, before the drag flags below are cleared.
            UI.CursorManager.Check();

            //NMap ======
            dragBorders_NMap = false;
            // The NetHack camera relocks unless the LYOKO OS is in use, and the general map
            // relocks unless no OS is in use.
            if (RealWorld.Pupitre.GetCurrentlyUsedOS() != OSTarget.LYOKO)
            {
                ProgramsF.GetA_LP<PrgNetHack>().LockCamControl(true);
            }
            //===========

            //GMap=======
            dragBorders_GMap = false;
            if (RealWorld.Pupitre.GetCurrentlyUsedOS() != OSTarget.NONE)
            {
                ProgramsF.GetA_SC<PrgGMap>().LockCamControl(true);
            }

            //VMap=======
            dragBorders_VMap = false;

            // The virtual map stays unlocked only while its raw locator is active, and the Aelita
            // view further down only while it is actif.
            ProgramsF.GetA_SC<PrgVirtualMap>().LockCamControl(!ProgramsF.GetA_SC<PrgVirtualMap>().graph.rawLocator.isActiveAndEnabled);

            dragBorders_ReplikaFactoryPlan = false;
            ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().LockCamControl(true);

            dragBorders_TMap = false;
            ProgramsF.GetA_SC<PrgReplikaFactoryMap>().LockCamControl(true);

            dragBorders_MazeMap = false;
            ProgramsF.GetA_SC<PrgCarthageSensors>().LockCamControl(true);

            dragBorders_AelitaVisual = false;

            ProgramsF.GetA_SC<PrgVisuelAelita>().LockCamControl(!ProgramsF.GetA_SC<PrgVisuelAelita>().actif);

            // A dragged window border also loses its highlight.
            if (GetComponent<Fenetre>() != null)
            {
                GetComponent<Fenetre>().HighlightBorder(false);
            }
        }

        public void OnPointerClick(BaseEventData _data)
        {
            PointerEventData p = _data as PointerEventData;
            // Only a double click acts: it is forwarded to the content's linked program when both
            // exist.
            if (p.clickCount == 2)
            {
                if (graphContentRef != null && graphContentRef.link != null)
                {
                    graphContentRef.link.OnDoubleClick();
                }
            }
        }
    }
}

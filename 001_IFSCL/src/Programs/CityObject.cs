/*
 * Makes one clickable building on the 3D global map and tweens its material colour from a palette
 * held on GlobalMap3D. The colour is picked by three things: whether the building is in the red
 * issue state, whether the pointer is over it, and whether it is the static
 * GlobalMap3D.selectedGameObject. Start takes this renderer's material and adds a convex trigger
 * MeshCollider with a TriggerCollider linked back to this object, unless a TriggerCollider is
 * already there. A left click flashes the building white and then settles its colour through
 * OnMouseExitRaycast. It also tells PrgGMap about the selection, deselects every other city object
 * and may show the floor plan. Each change of state kills the running tweens on the material
 * first, so the new colour is not overwritten by an older tween.
 */
using DG.Tweening;
using IFSCL;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using RTSCam;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.Video;

namespace IFSCL.Programs
{
    public class CityObject : GmapObject
    {
        
        /// <summary>
        /// Unity's renderer material getter returns a per-renderer instance, so tweening its _Color
        /// changes only this building.
        /// </summary>
        private Material mat;

        /// <summary>
        /// Chooses between the Issue and Base colour sets; change it through EnableRedMode so the
        /// floor plan tint and warning icon follow it.
        /// </summary>
        public bool redModeEnabled = false;

        public GameObject warningIcon;
        public GameObject floorPlan;

        void Start()
        {
            mat = GetComponent<MeshRenderer>().material;
            mat.DOColor(GlobalMap3D.instance.BaseColor, "_Color", 1f);

            // Both colliders are added only when no TriggerCollider exists yet, so objects already
            // set up keep their own.
            if(!GetComponent<TriggerCollider>())
            {
                TriggerCollider tc = gameObject.AddComponent<TriggerCollider>();
                MeshCollider meshCollider = gameObject.AddComponent<MeshCollider>();
                // Unity only lets a mesh collider be a trigger when it is convex.
                meshCollider.convex = true;
                meshCollider.isTrigger = true;

                tc.linkedGmapObject = this;

                gameObject.layer = LayerMask.NameToLayer("Triggers");
            }
            
            // Both overlays start hidden; selection reveals the floor plan and red mode reveals
            // the icon.
            if(floorPlan)
                floorPlan.SetActive(false);
            
            if(warningIcon)
                warningIcon.SetActive(false);

        }

        /// <summary>
        /// Adopts a floor-plan object that needs a SpriteRenderer: it is hidden and tinted with the
        /// base hover colour, and EnableRedMode retints it later.
        /// </summary>
        public void SetFloor(GameObject gg)
        {
            gg.SetActive(false);
            gg.GetComponent<SpriteRenderer>().color = GlobalMap3D.instance.BaseHoverColor;
            floorPlan = gg;
        }

        
        public void SetWarning(GameObject gg)
        {
            gg.SetActive(false);
            warningIcon = gg;
        }

        public void EnableRedMode(bool onOff)
        {
            // Acts only on a real change, so repeating the current value restarts no tweens.
            if(redModeEnabled != onOff)
            {
                mat.DOKill();

                if(onOff)
                {
                    if(floorPlan)
                        floorPlan.GetComponent<SpriteRenderer>().color = GlobalMap3D.instance.IssueHoverColor;

                    if(warningIcon)
                        warningIcon.SetActive(true);
                }
                else
                {
                    if(floorPlan)
                        floorPlan.GetComponent<SpriteRenderer>().color = GlobalMap3D.instance.BaseHoverColor;

                    if(warningIcon)
                        warningIcon.SetActive(false);
                }

                // The flag must be stored before UpdateColor, which reads it.
                redModeEnabled = onOff;
                

                UpdateColor();
            }
        }

        /// <summary>
        /// Hover wins over selection: red mode, hovered and selected gives IssueHoverColor; not
        /// red, not hovered but selected gives BaseSelectedColor. The tween runs for 0.1 s without
        /// killing earlier tweens.
        /// </summary>
        public void UpdateColor()
        {
            if(redModeEnabled)
            {
                if(mouseOver)
                {
                    mat.DOColor(GlobalMap3D.instance.IssueHoverColor, "_Color", 0.1f);
                }
                else if(GlobalMap3D.selectedGameObject == this)
                {
                    mat.DOColor(GlobalMap3D.instance.IssueSelectedColor, "_Color", 0.1f);
                }
                else
                {
                    mat.DOColor(GlobalMap3D.instance.IssueColor, "_Color", 0.1f);
                }
            }
            else
            {
                if(mouseOver)
                {
                    mat.DOColor(GlobalMap3D.instance.BaseHoverColor, "_Color", 0.1f);
                }
                else if(GlobalMap3D.selectedGameObject == this)
                {
                    mat.DOColor(GlobalMap3D.instance.BaseSelectedColor, "_Color", 0.1f);
                }
                else
                {
                    mat.DOColor(GlobalMap3D.instance.BaseColor, "_Color", 0.1f);
                }
            }
        }

        public override void OnMouseUpRaycast()
        {
            
        }

        public override void OnMouseOverRaycast()
        {
            // Returns early if the object is already hovered, so the base hover sound and the fade
            // run once per entry, or when the map's current view type equals this object's type.
            if(mouseOver || ProgramsF.GetA_SC<PrgGMap>(false).mapViewType == gType) return;
            base.OnMouseOverRaycast();

            mat.DOKill();

            if(redModeEnabled)
            {
                mat.DOColor(GlobalMap3D.instance.IssueHoverColor, "_Color", 0.5f);
            }
            else
            {
                mat.DOColor(GlobalMap3D.instance.BaseHoverColor, "_Color", 0.5f);
            }

        }

        /// <summary>
        /// Settles to the resting colour over 0.3 s: the selected variant if this is the selected
        /// object, the plain one otherwise. It also runs as the end of the click flash.
        /// </summary>
        public override void OnMouseExitRaycast()
        {
            base.OnMouseExitRaycast();
            mat.DOKill();

            if(GlobalMap3D.selectedGameObject == this)
            {
                if(redModeEnabled)
                {
                    mat.DOColor(GlobalMap3D.instance.IssueSelectedColor, "_Color", 0.3f);
                }
                else
                {
                    mat.DOColor(GlobalMap3D.instance.BaseSelectedColor, "_Color", 0.3f);
                }
            }
            else
            {
                if(redModeEnabled)
                {
                    mat.DOColor(GlobalMap3D.instance.IssueColor, "_Color", 0.3f);
                }
                else
                {
                    mat.DOColor(GlobalMap3D.instance.BaseColor, "_Color", 0.3f);
                }
            }

        }

        /// <summary>
        /// Only the left button acts; right clicks and double-click handling are ignored here.
        /// </summary>
        public override void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft)
        {
            if(isLeft)
            {
                // Marking the building as hovered makes OnMouseOverRaycast return early during the
                // white flash; OnMouseExitRaycast clears the flag when the flash ends.
                mouseOver = true;
                mat.DOKill();
                mat.DOColor(Color.white, "_Color", 0.1f).OnComplete(OnMouseExitRaycast);

                // Needs a FollowOnClick here; GlobalMap3D.Awake adds one to every child of the
                // city container.
                GetComponent<FollowOnClick>().OnMouseDown();

                // The selection is reported before the others are deselected, and each of them
                // then reports its own type through OnObjectDeselected.
                ProgramsF.GetA_SC<PrgGMap>(false).OnObjectSelected(this, true);
                DeselectAllOthers(this);

                PortraitPhoneLoc.UpdateDisplayedPortaits();

                // The floor plan shows only for the City and Something view types.
                if(floorPlan)
                    if(gType == GlobalMapViewType.City || gType == GlobalMapViewType.Something)
                        floorPlan.SetActive(true);
                
            }
        }

        /// <summary>
        /// Hides the floor plan and fades back over 0.3 s to the non-selected colour of the current
        /// set.
        /// </summary>
        public override void OnDeselect()
        {
            base.OnDeselect();
            if(floorPlan)
                floorPlan.SetActive(false);

            mat.DOKill();

            if(redModeEnabled)
            {
                mat.DOColor(GlobalMap3D.instance.IssueColor, "_Color", 0.3f);
            }
            else
            {
                mat.DOColor(GlobalMap3D.instance.BaseColor, "_Color", 0.3f);
            }
        }

        /// <summary>
        /// Calls OnDeselect on each object gathered in GlobalMap3D.allObjects except excludeObj;
        /// with the default null, every object is deselected, as in GlobalMap3D.UnSelect.
        /// </summary>
        public static void DeselectAllOthers(CityObject excludeObj = null)
        {
            foreach(var go in GlobalMap3D.instance.allObjects)
            {
                if(go != excludeObj)
                {
                    go.OnDeselect();
                }
            }
        }

        /// <summary>
        /// forceFalse is ignored; the colour is recomputed, and UpdateColor reads the static
        /// selection itself.
        /// </summary>
        public override void SelectionFeedbackUpdate(bool forceFalse = false)
        {
            UpdateColor();
        }
    }
}

/*
 * Holds the hover flag and view type shared by clickable global-map objects and supplies default
 * raycast handlers for subclasses to override. Hovering sets the flag and plays one sound through
 * PrgGMap: the phone sound for the Factory type and the building sound for any other type.
 * Deselecting reports the object's type to PrgGMap and clears the flag.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// Components that share the same base functionnality, for the globalMap
    /// like CityObject, CityPhone
    /// </summary>
    public abstract class GmapObject : MonoBehaviour, IMouseRaycastTarget
    {
        /// <summary>
        /// Subclasses read this to skip repeated hover handling; it is cleared on exit and on
        /// deselect.
        /// </summary>
        public bool mouseOver;

        public GlobalMapViewType gType;

        public virtual void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft)
        {
           
        }

        public virtual void SelectionFeedbackUpdate(bool forceFalse = false)
        {
            
        }

        public virtual void OnMouseOverRaycast()
        {
            mouseOver = true;
            if(gType == GlobalMapViewType.Factory)
            {
                ProgramsF.GetA_SC<PrgGMap>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.cityMapHoverPhone, 1f);
            }
            else
            {
                ProgramsF.GetA_SC<PrgGMap>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.cityMapHoverBuilding, 1f);
            }
        }

        public virtual void OnMouseExitRaycast()
        {
            mouseOver = false;
        }

        public virtual void OnDeselect()
        {
            ProgramsF.GetA_SC<PrgGMap>(false).OnObjectDeselected(gType);
            mouseOver = false;
        }

        public virtual void OnMouseUpRaycast()
        {
            
        }

    }
}

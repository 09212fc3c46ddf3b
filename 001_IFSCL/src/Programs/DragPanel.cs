/*
 * Lets a UI panel be dragged with the left mouse button inside a parent RectTransform, and keeps
 * its anchored position within limits taken from the parent's rect. On press it records the
 * panel's anchored position and the pointer's parent-local position. Each drag event moves the
 * panel by the pointer's offset from that press point and then clamps it. Init has to run before
 * dragging so the parent is set and the max limits are saved. In rotated mode the rotateFix fields
 * replace the rect-based limits, and several methods swap the max limits between saved, reduced
 * and other values.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using EvdevoTools;
using IFSCL;
using Debug = UnityEngine.Debug;

namespace IFSCL.Programs
{
    public class DragPanel : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerExitHandler, IDropHandler, IDragHandler
    {
        /// <summary>
        /// Pointer position in parent-local space at press time; drag offsets are measured from it.
        /// </summary>
        private Vector2 originalLocalPointerPosition;
        /// <summary>
        /// Panel anchored position at press time; z stays 0 because it comes from a Vector2.
        /// </summary>
        private Vector3 originalPanelLocalPosition;

        public RectTransform panelRectTransform;
        public RectTransform parentRectTransform;
        public bool isRotated;
        private CursorLockMode wantedMode;

        /// <summary>
        /// Offsets added to the parent rect bounds by ClampToWindowContainer, used only when
        /// isRotated is true.
        /// </summary>
        public int rotateFix_Xmin;
        public int rotateFix_Ymin;//only if isRotated
        public int rotateFix_Xmax;//only if isRotated
        public int rotateFix_Ymax;//only if isRotated
        /// <summary>
        /// Saved copy of the max limits, restored by AgrandissementClampFix and
        /// MaximizeRotateClampFix.
        /// </summary>
        private int rotateFix_XmaxSAVE;
        private int rotateFix_YmaxSAVE;

        /// <summary>
        /// Reduced max limits, 75% of the saved ones, set by InitForRotate.
        /// </summary>
        public int rotateFix_XmaxReduc;
        public int rotateFix_YmaxReduc;

        [SerializeField] private Fenetre f;

        /// <summary>
        /// Shared by every instance; OnDropInputType clears it.
        /// </summary>
        public static PointerEventData pointerD = null;

        /// <summary>
        /// Copies the current max limits into the saved fields, so the inspector values become what
        /// the restore methods return to.
        /// </summary>
        public void Init(RectTransform _parentRectTransform)
        {
            parentRectTransform = _parentRectTransform;
            rotateFix_XmaxSAVE = rotateFix_Xmax;
            rotateFix_YmaxSAVE = rotateFix_Ymax;
        }

        /// <summary>
        /// Derives the rotated-mode limits from t's size with width and height swapped. For
        /// example, t 400 wide and 300 tall gives Ymax -380 and Xmax -315. The reduced values are
        /// (int)(-236.25) = -236 and (int)(-285) = -285, since the int cast truncates toward zero.
        /// </summary>
        public void InitForRotate(RectTransform t)
        {
            rotateFix_Xmin = 16;
            rotateFix_Ymin = -18;
            rotateFix_Ymax = -Mathf.FloorToInt(t.rect.width) + 20;
            rotateFix_YmaxSAVE = rotateFix_Ymax;
            rotateFix_Xmax = -Mathf.FloorToInt(t.rect.height) - 15;
            rotateFix_XmaxSAVE = rotateFix_Xmax;

            rotateFix_XmaxReduc = (int)(rotateFix_Xmax * 0.75f);
            rotateFix_YmaxReduc = (int)(rotateFix_Ymax * 0.75f);
        }

        /// <summary>
        /// The cursor is hidden only when the mode is Locked; Confined and None keep it visible.
        /// </summary>
        public void SetCursorState()
        {
            EvdevoTools.DebugLogList.LogCursor("SetCursorState from DragPanel");
            Cursor.lockState = wantedMode;
            Cursor.visible = (CursorLockMode.Locked != wantedMode);
        }

        public void OnPointerUp(PointerEventData data)
        {
            if (data.button == PointerEventData.InputButton.Left)
            {
                f.HighlightBorder(false);
            }
        }

        public void OnPointerDown(PointerEventData data)
        {
            if (data.button == PointerEventData.InputButton.Left)
            {
                f.HighlightBorder(true);
                this.originalPanelLocalPosition = panelRectTransform.anchoredPosition;
                RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, data.position, data.pressEventCamera, out this.originalLocalPointerPosition);
                // In the editor wantedMode keeps its previous value (None until changed), so the
                // cursor is not confined there.
                if (!Application.isEditor)
                {
                    wantedMode = CursorLockMode.Confined;
                }
                SetCursorState();
                f.StartDragging();
            }
        }

        public void OnDrag(PointerEventData data)
        {
            // Ignores drag events that carry no pressed object.
            if (data.pointerPress==null)
            {
                return;
            }
            if (data.button == PointerEventData.InputButton.Left)
            {
                f.HighlightBorder(true);
                if (this.panelRectTransform == null || this.parentRectTransform == null)
                    return;

                Vector2 localPointerPosition;
                // The move is applied only when the screen point maps onto the parent's plane; the
                // clamp below runs either way.
                if (RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, data.position, data.pressEventCamera, out localPointerPosition))
                {
                    // Offset from the press point. For example, a press at (10,10) with the
                    // pointer now at (60,30) moves a panel that started at (0,0) to (50,20).
                    Vector3 offsetToOriginal = localPointerPosition - originalLocalPointerPosition;
                    panelRectTransform.anchoredPosition = this.originalPanelLocalPosition + offsetToOriginal;
                }

                //CLAMP
                ClampToWindowContainer();

                f.HighlightBorder(true);

            }
        }

        public void OnPointerExit(PointerEventData data)
        {
        }

        public void OnBeginDrag(PointerEventData data)
        {
            pointerD = data;
            Debug.LogError("pointerD set");
        }

        public void OnDrop(PointerEventData data)
        {
            OnDropInputType(data.button);
        }

        /// <summary>
        /// Kept apart from OnDrop so the release can be triggered with just a button value; buttons
        /// other than left only clear pointerD.
        /// </summary>
        public void OnDropInputType(PointerEventData.InputButton _input)
        {
            pointerD = null;
            if (_input == PointerEventData.InputButton.Left)
            {
                wantedMode = CursorLockMode.None;
                SetCursorState();
                f.HighlightBorder(false);
            }
        }

        /// <summary>
        /// Restores the max limits saved by Init or InitForRotate.
        /// </summary>
        public void AgrandissementClampFix()
        {
            rotateFix_Xmax = rotateFix_XmaxSAVE;
            rotateFix_Ymax = rotateFix_YmaxSAVE;
        }

        public void ReductionClampFix()
        {
            rotateFix_Xmax = rotateFix_XmaxReduc;
            rotateFix_Ymax = rotateFix_YmaxReduc;
        }

        public void MinimizeRotateClampFix()
        {
            if (rotateFix_Xmax != rotateFix_Ymin)
            {
                rotateFix_Xmax = rotateFix_XmaxSAVE;
                rotateFix_Xmax = rotateFix_Ymin;
            }
        }

        /// <summary>
        /// Changes only the X upper limit; the Y limit keeps whatever value it had.
        /// </summary>
        public void MaximizeRotateClampFix(bool isAlsoReduced = false)
        {
            if (isAlsoReduced)
            {
                rotateFix_Xmax = rotateFix_XmaxReduc;
            }
            else
            {
                rotateFix_Xmax = rotateFix_XmaxSAVE;
            }
        }

        /// <summary>
        /// Later drags and clamps are measured against the new container.
        /// </summary>
        public void OnWindowSwap(RectTransform newWindowContainer)
        {
            this.parentRectTransform = newWindowContainer;
        }

        /// <summary>
        /// Keeps the panel inside its parent, except for a linked PrgFirewall or a PrgScanCard of
        /// type ScanMalekal, which are left unclamped.
        /// </summary>
        public void ClampToWindowContainer()
        {
            if (f.programLink is PrgScanCard)
            {
                if ((f.programLink as PrgScanCard).carteType == CarteScannType.ScanMalekal)
                {
                    return;
                }
            }

            if (f.programLink is PrgFirewall)
            {
                return;
            }

            // On clamp la position du panel de tel sorte qu'il reste entièrement visible dans son parent
            Vector3 pos = panelRectTransform.anchoredPosition;

            // For example, a parent rect min of (-500,-300) and a panel rect min of (-100,-50)
            // give a lowest anchored position of (-400,-250); the max side works the same way with
            // rect.max.
            Vector3 minPosition = parentRectTransform.rect.min - panelRectTransform.rect.min;
            Vector3 maxPosition = parentRectTransform.rect.max - panelRectTransform.rect.max;

            // we adjust for the 20px padding between header and content bottom edge
            if (f.osParent!=IFSCL.OSTarget.VIRTUALOS)
            {
                minPosition += new Vector3(0,-20f,0);
            }

            // Rotated panels replace the limits above: the panel's height and width swap places in
            // the half-size term, and the rotateFix offsets shift both bounds.
            if (isRotated)
            {
                minPosition = parentRectTransform.rect.min + new Vector2(rotateFix_Xmin, rotateFix_Ymin) + new Vector2(panelRectTransform.rect.height, panelRectTransform.rect.width) / 2;
                maxPosition = parentRectTransform.rect.max + new Vector2(rotateFix_Xmax, rotateFix_Ymax) + new Vector2(panelRectTransform.rect.height, panelRectTransform.rect.width) / 2;
            }

            // Mathf.Clamp takes the min first and the max second, so each axis needs minPosition
            // at or below maxPosition for a plain clamp.
            pos.x = Mathf.Clamp(panelRectTransform.anchoredPosition.x, minPosition.x, maxPosition.x);
            pos.y = Mathf.Clamp(panelRectTransform.anchoredPosition.y, minPosition.y, maxPosition.y);
            panelRectTransform.anchoredPosition = pos;
        }

        /// <summary>
        /// Logs 2 minus the parent's x scale, for example 0.75 for a scale of 1.25.
        /// </summary>
        public void PrintParentFactor()
        {
            Debug.Log(1f - (parentRectTransform.localScale.x - 1));
        }

        /// <summary>
        /// Logs the unrotated max position that the clamp uses.
        /// </summary>
        public void PrintMax()
        {
            Debug.Log(parentRectTransform.rect.max - panelRectTransform.rect.max);
        }
    }
}

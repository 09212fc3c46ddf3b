/*
 * An overlay that sits on top of a window's content. Hovering it shows innerDisplay, a double
 * click is passed to content.link.OnDoubleClick, and it switches itself off while the content
 * holds keyboard focus. When focus is removed it comes back, except for a virtual shell whose
 * sizes are animating or whose keyboard focus type is Deactivated. SetAsLastSibling keeps it drawn
 * last among its siblings.
 */
using System;
using IFSCL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace IFSCL.Programs
{
    public class KeyboardWindowInteract : MonoBehaviour
    {
        public GameObject innerDisplay; //triggered front on pointerEnter. the parent is the one giving keyboard focus
        public FContentPrefab content;
        public bool isVshell;
        private bool hover;
        /// <summary>
        /// Receives this transform when keyboard focus is handed over.
        /// </summary>
        public Action<Transform> OnGiveKeyboardFocusAction;

        private void Start()
        {
            innerDisplay.SetActive(false);
            this.gameObject.SetActive(true);
            this.transform.SetAsLastSibling();
        }

        public void Init()
        {
            this.gameObject.SetActive(true);
            innerDisplay.SetActive(false);
        }

        public void OnPointerEnter(BaseEventData baseEventData)
        {
            innerDisplay.SetActive(true);
            hover = true;
        }

        public void OnPointerExit(BaseEventData baseEventData)
        {
            innerDisplay.SetActive(false);
            hover = false;
        }

        public void OnPointerClick(BaseEventData _data)
        {
            // Fires only on the second click of a sequence; later clicks in the same sequence have
            // higher counts.
            if((_data as PointerEventData).clickCount==2)
            {
                content.link.OnDoubleClick();
            }
        }

        public void OnGiveKeyboardFocus()
        {
            // Clears hover along with hiding, so innerDisplay starts hidden when the overlay comes
            // back.
            this.gameObject.SetActive(false);
            hover = false;
            OnGiveKeyboardFocusAction?.Invoke(this.transform);
        }

        public void OnKillKeyboardFocus()
        {
            if (isVshell)
            {
                if(content==null)
                {
                    Debug.LogError("content is null",this.gameObject);
                    return;
                }
                if(content.GetComponent<FVirtualShellPrefab>()==null)
                {
                    Debug.LogError("couldn't find FVirtualShellPrefab component in parent: "+content.transform.parent.name,this.gameObject);
                    return;
                }
                FVirtualShellPrefab fvshell = content.GetComponent<FVirtualShellPrefab>();
                // A shell that is still resizing, or whose focus is deactivated, keeps the overlay
                // hidden; otherwise the overlay returns.
                if (fvshell.isAnimatingSizes || fvshell.logicAction.keyboardFocusType == KFocusType.Deactivated)
                {
                    this.gameObject.SetActive(false);
                    hover = false;
                }
                else
                {
                    this.gameObject.SetActive(true);
                    // innerDisplay stays visible only if the pointer is still over the overlay.
                    if (!hover)
                    {
                        innerDisplay.SetActive(false);
                    }
                }
            }
            else
            {
                this.gameObject.SetActive(true);
                if(!hover)
                {
                    innerDisplay.SetActive(false);
                }
            }
            this.transform.SetAsLastSibling();
        }
    }
}

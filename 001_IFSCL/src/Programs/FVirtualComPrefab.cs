/*
 * Handles pointer interaction and automatic closing for the virtual communication window. A
 * highlight image marks the talk zone while it is hovered. A left click on the zone forwards to
 * VirtualCom3D.OnFaceClick and hides the highlight. On every frame, Update checks VarG.aelita's
 * state and closes the window when the conversation can no longer continue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class FVirtualComPrefab : FContentPrefab<PrgVirtualCom>
    {
        public Image talkZoneFeedback;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            talkZoneFeedback.enabled = false;
        }

        public void OnPointerEnter(BaseEventData _eventData)
        {
            // Hover and click are both ignored while the goodbye is playing or the window is not
            // open, so the highlight cannot appear at those times.
            if (VirtualCom3D.Instance.IsPlayingBye() || logicAction.IsOpen(true) == false)
            {
                return;
            }
            talkZoneFeedback.enabled = true;
        }
        public void OnPointerExit(BaseEventData _eventData)
        {
            talkZoneFeedback.enabled = false;
        }
        public void OnPointerClick(BaseEventData _eventData)
        {
            if (VirtualCom3D.Instance.IsPlayingBye() || logicAction.IsOpen(true) == false)
            {
                return;
            }
            PointerEventData pointerEventData = _eventData as PointerEventData;
            if (pointerEventData.button == PointerEventData.InputButton.Left)
            {
                VirtualCom3D.Instance.OnFaceClick();
                talkZoneFeedback.enabled = false;
            }
        }
        public override void OnCloseFinished()
        {
            talkZoneFeedback.enabled = false;
        }

        public void Update()
        {
            if (logicAction.IsOpen(true) == true)
            {
                // Any single condition triggers the close: not virtualized, unconscious, in a
                // supersmoke profile, or not inTour. The 3D conversation is interrupted before the
                // window is closed.
                if (VarG.aelita.IsVirt() == false||
                    VarG.aelita.IsUnconscious() == true ||
                    VarG.aelita.GetGuide(true).supersmokeProfile.IsIt() == true ||
                    VarG.aelita.GetGuide (true).inTour == false)
                {
                    VirtualCom3D.Instance.Interrupt();
                    logicAction.CloseWin(false);
                }
            }
        }

        public void BackToIdle()
        {
        }
    }
}

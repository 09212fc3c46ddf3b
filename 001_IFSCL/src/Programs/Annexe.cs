/*
 * Controls an annex panel: PlayOpen and PlayClose start the open or close clip on its Animator and
 * store a completion callback, which the matching animation-event method later invokes. SetOrigins
 * records the owning ProgramsF and the parent to return to. The sibling-order methods move the
 * panel in front of or behind its siblings.
 */
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using JetBrains.Annotations;
using System;

namespace IFSCL.Programs
{
    public class Annexe : MonoBehaviour
    {
        public GameObject objectMove;
        public Animator anim;
        public ProgramsF af;

        public GameObject linked;
        public Transform originalGameParent;

        public UnityAction onOpenComplete = null;
        public UnityAction onCloseComplete = null;

        public void SetOrigins(ProgramsF AF, Transform GameParent)
        {
            af = AF;
            originalGameParent = GameParent;
        }

        public void pushOverBorders()
        {
            gameObject.transform.SetAsLastSibling();
        }
        public void backBehindBorders()
        {
            // Without a recorded parent the panel stays under its current parent and is only sent
            // to the back.
            if(originalGameParent != null)
                gameObject.transform.SetParent(originalGameParent);
            gameObject.transform.SetAsFirstSibling();
        }

        public void callSoundFromAnim()
        {
            af?.PlayOneShot(Singleton<BanqueSonore>.Instance.data.annexe, 1f);
        }
        public void desactivateGameObject()
        {
            // Hides the panel only when it was set up with the linked object as its original
            // parent.
            if(linked != null && originalGameParent == linked.transform)
            {
                gameObject.SetActive(false);
            }
        }
        public void PlayOpen(bool direct, UnityAction _onStarted, UnityAction _onComplete)
        {
            _onStarted?.Invoke();

            // Only the latest callback is kept, and it is not cleared after it runs, so a repeated
            // end event invokes it again.
            onOpenComplete = _onComplete;
            // Direct playback starts at normalized time 1, so the panel jumps straight to the
            // clip's final pose.
            if(direct)
                anim.Play("annexeCarteOpen", -1, 1f);
            else
                anim.Play("annexeCarteOpen");
        }

        [UsedImplicitly]
        public void AnmOnOpenEnded()
        {
            onOpenComplete?.Invoke();
        }

        public void PlayClose(bool direct, Action _onStarted = null, UnityAction _onComplete = null)
        {
            _onStarted?.Invoke();
            onCloseComplete = _onComplete;
            
            if(direct)
                anim.Play("annexeCarteClose", -1, 1f);
            else
                anim.Play("annexeCarteClose");
        }

        [UsedImplicitly]
        public void AnmOnCloseEnded()
        {
            onCloseComplete?.Invoke();
        }
    }
}

/*
 * Drives the multi-agent program window: it resets its visuals on open, shows the agent source,
 * plays a transfer animation and then a propagation sequence. CallTransfer moves state to
 * transfering, and OnTransferCompleteAnm moves it to transfered. StartPropagate launches a
 * coroutine that fills the seven squares of carreauxSept, then sets isPropagating and prints a
 * message. The coroutine handle is kept in propagateCC so OnCloseStarted can stop an unfinished
 * sequence.
 */
using System.Collections;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{

    //****************************************************************//
    public class FMultiagentPrefab : FContentPrefab<PrgMultiagent>
    {
        //***********************************************//
        public bool isPropagating = false;
        /// <summary>
        /// Handle of the DoPropagate coroutine started by StartPropagate; nothing here resets it to
        /// null once the coroutine ends or is stopped.
        /// </summary>
        public Coroutine propagateCC;
        
        /// <summary>
        /// Name shown after "source = " in the source text and put in place of [X] in the
        /// transfer-complete message.
        /// </summary>
        public string agentSource = "";
        public TextMeshProUGUI sourceTXT;
        public GameObject sourceIssue;
        public Color codeColorNormal;
        public Color codeColorIssue;

        public CarreauxSept carreauxSept;
        public Image code;
        
        public GameObject chargePurple;
        public Animator doubleBars;

        public MultiAgentState state;
        public Animator mainAnimator;

        public AudioSource bgLoop;
        
        //************************************************************************//
        public void CallTransfer()
        {
            // Clears any issue marker and restores the normal code color, then restarts the
            // transfer animation from its first frame (normalized time 0).
            sourceIssue.SetActive(false);
            chargePurple.SetActive(true);
            code.color = codeColorNormal;
            state = MultiAgentState.transfering;
            PlayOneShot(IFSCL.Singleton<IFSCL.BanqueSonore>.Instance.data.multiagentTransfer);
            mainAnimator.Play("multiagent_transferSource", -1, 0);
        }

        public void OnTransferCompleteAnm()
        {
            state = MultiAgentState.transfered;
            logicAction.PrintText((IFSCL.MSG.GetSentence("entityXTransfered")).Replace("[X]", agentSource));
        }

        public void StartPropagate()
        {
            PlayOneShot(IFSCL.Singleton<IFSCL.BanqueSonore>.Instance.data.multiagentVirt);
            mainAnimator.Play("multiagent_onVirt", -1, 0);
            propagateCC = StartCoroutine(DoPropagate());
        }
        public IEnumerator DoPropagate()
        {
            // Completes one square every 0.5 s, so squares 0 to 6 are done after 3.5 s; with the
            // last 0.2 s pause, isPropagating becomes true about 3.7 s after StartPropagate.
            for (var i = 0; i < 7; i++)
            {
                yield return  new WaitForSeconds(0.5f);
                carreauxSept.CompleteCarreau(i);
            }

            yield return  new WaitForSeconds(0.2f);
            
            isPropagating = true;
            
            logicAction.PrintSentence("propagatingMultiagent");

        }
        
        
        //************************************************************************//
        
        public void SetSourceTXT(string sourceName)
        {
            agentSource = sourceName;
            sourceTXT.text = "source = "+agentSource;
            code.gameObject.SetActive(true);
        }
        
        //************************************************************************//
        public override void OnOpenStarted(bool direct)
        {
            chargePurple.gameObject.SetActive(false);
            // SetSourceTXT below activates the code image again, so after opening it is visible in
            // the normal color with the text "source = work".
            code.gameObject.SetActive(false);
            code.color = codeColorNormal;
            sourceIssue.SetActive(false);
            SetSourceTXT(CdContentType.work.ToString());
            mainAnimator.Play("multiagent_idle", -1, 0);
            carreauxSept.Raz(true);
            doubleBars.Play("doubleBars_multiAgent");
        }

        public override void OnCloseStarted(bool direct)
        {
            // The null check covers a window closed before StartPropagate ever ran; only then is
            // there no coroutine to stop.
            if (propagateCC != null)
            {
                StopCoroutine(propagateCC);
            }
        }
    }
}

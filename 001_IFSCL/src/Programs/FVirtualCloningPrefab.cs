/*
 * Drives the cloning window's labels and animations for a PrgVirtualCloning logic object. The
 * button handlers only forward to logicAction. OnOpenStarted resets the fields and animations,
 * UpdateCases_TXT rebuilds the selection line from logicAction's current selection and target, and
 * OnCloneCreated shows where a clone was made.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
    public class FVirtualCloningPrefab : FContentPrefab<PrgVirtualCloning>
    {
        public Text target;
        public Text coords;
        public Text loc;
        public Text selectInfo;
        public Animator dna;
        public Animator dna1;

        [FormerlySerializedAs("mainArrowAnimator")]
        public Animator mainAnimator;

        public Animator targetTextFieldAnimator;

        public void BTN_StartStopMove()
        {
            logicAction.Switch_MoveAnalysisStop();
        }
        public void BTN_Locate()
        {
            logicAction.TryLocate();
        }
        public void backToIdle()
        {
            logicAction.ConfirmBackToIdle();
        }
  
        public override void OnOpenStarted(bool direct)
        {
            UpdateCases_TXT();
            coords.text = "0000,0000";
            loc.text = "---";
            target.text = "---";
            // Starts the idle animation at fixed time 2 on the default layer (-1) instead of at
            // its beginning.
            mainAnimator.PlayInFixedTime("clonageWindow_idleStart", -1, 2f);
            dna.Play("adnOff");
            dna1.Play("adnOff");
        }
        public void UpdateCases_TXT()
        {
            // There are four cases: selection with a located target, selection only, target only,
            // and neither. A target counts only when CRDclonage exists and GetTerritoire returns
            // non-null. With both present, the text is the upper-cased translated selection name,
            // then " // ", then the localized target word, VarG.twoPoints and the target's object
            // name.
            if (logicAction.lwSelected != null)
            {
                if (logicAction.CRDclonage != null && logicAction.CRDclonage.GetTerritoire() != null)
                {
                    selectInfo.text = logicAction.lwSelected.nomTraduit.ToUpper() + " // " + MSG.GetWord("cible") + VarG.twoPoints + logicAction.CRDclonage.GetObjectName(true);
                }
                else
                {
                    selectInfo.text = logicAction.lwSelected.nomTraduit.ToUpper();
                }
            }
            else if (logicAction.CRDclonage != null && logicAction.CRDclonage.GetTerritoire() != null)
            {
                selectInfo.text = MSG.GetWord("cloneSelect") + " // " + MSG.GetWord("cible") + VarG.twoPoints + logicAction.CRDclonage.GetObjectName(true);
            }
            else
            {
                selectInfo.text = MSG.GetWord("cloneSelect");
            }
            // Replays the target-field animation from time 0 on every refresh, so each text change
            // is visibly reloaded.
            targetTextFieldAnimator.Play("clonageLoadTarget", -1, 0);
        }

        public void OnCloneCreated(LyokoGuide lGuide)
        {
            // Casts the guide's superc and territory to VirtualBuild, so the label reads
            // "SUPERC/TERRITORY" in upper case, using the territory's translated name.
            loc.text = ((VirtualBuild)lGuide.GetSuperc()).nom.ToUpper() + "/" + ((VirtualBuild)lGuide.GetTerritoire()).GetTranslatedName().ToUpper();
            mainAnimator.Play("clonageWindow_onLwSet", 0, 0);
            dna.Play("adnBlueAnim");
            dna1.Play("adnBlueAnim");
        }
    }
}

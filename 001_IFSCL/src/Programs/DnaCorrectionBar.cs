/*
 * Drives a UI gauge for DNA correction. Progress comes either from the Carthage data interface bar
 * or from the selected warrior's DNA protocol repair quantity, shown alongside the warrior's name,
 * its counterpart's name and a state label. UpdateGauge is the repeated entry point: it caches the
 * warrior's DnaProtocols, and once the mirrored bar is nearly full it hands off to
 * CompleteCorrectionBarLoad. Init, Show and Raz control visibility and animations.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class DnaCorrectionBar : MonoBehaviour
    {
        // ------ VARIABLES ------
        public Image gauge;
        public TextMeshProUGUI txtLG_1;
        public TextMeshProUGUI txtLG_2;
        public TextMeshProUGUI txtStateName;
        public Animator animator;
        
        public Color blue;
        public Color green;
        public Color yellow;

        public Image computingBoostFx;

        /// <summary>
        /// Character whose DnaProtocols is held in cacheDnaPtc; none means nothing is cached.
        /// </summary>
        public CharacterBase cacheLg = CharacterBase.none;
        public DnaProtocols cacheDnaPtc;

        public void SetColorYellow()
        {
            gauge.color = yellow;
        }

        public void SetColorBlue()
        {
            gauge.color = blue;
        }
        
        public void SetColorGreen()
        {
            gauge.color = green;     
        }

        public void Init()
        {
            gameObject.SetActive(true);
            txtLG_1.text = "...";
            txtLG_2.text = "...";
            txtStateName.text = "...";
            animator.Play("dnaCorrectionInit", 0);
        }

        public void Raz()
        {
            gameObject.SetActive(false);
            txtLG_1.text = "...";
            txtLG_2.text = "...";
            txtStateName.text = "...";
        }

        public void Show()
        {
            animator.Play("dnaCorrectionAppear", 0);
        }

        public void FillToGreen()
        {
            // DOTween tween of the fill amount to 1 over one second.
            gauge.DOFillAmount(1, 1);
        }

        public void CompleteCorrectionBarLoad()
        {
            // Without a selected warrior the bar only fills. A complete state fills the bar and
            // clears the label; any other state shows the localized word keyed "dna_" plus the
            // state.
            if (ProgramsF.GetA_SC<PrgTransition>().selectedLwName != CharacterBase.none)
            {
                LyokoGuerrier lg = LyokoGuerrier.GetByCharacter(ProgramsF.GetA_SC<PrgTransition>().selectedLwName);
                if (lg.dnaProtocols.GetState() == DnaModes.complete)
                {
                    FillToGreen();
                    txtStateName.text = "...";
                }
                else
                {
                    txtStateName.text = MSG.GetWord("dna_" + lg.dnaProtocols.GetState());
                }

                txtLG_1.text = lg.nomTraduit;
                // The second name is only set when a counterpart exists; otherwise it keeps its
                // previous text.
                if (lg.dnaProtocols.counterpart != null)
                    txtLG_2.text = LyokoGuerrier.GetByCharacter(lg.dnaProtocols.GetCounterpartName()).nomTraduit;
            }
            else
            {
                FillToGreen();
            }
        }

        /// <summary>
        /// The cache updates even while the gauge is inactive, and protocols are looked up again
        /// only when the character changes.
        /// </summary>
        public void UpdateGauge(DnaModes _dnaMode, CharacterBase _chosenLG)
        {
            if(_chosenLG == CharacterBase.none)
            {
                cacheLg = CharacterBase.none;
                cacheDnaPtc = null;
            }
            else
            {
                if(cacheLg != _chosenLG) cacheDnaPtc = LyokoGuerrier.GetByCharacter(_chosenLG).dnaProtocols;
                cacheLg = _chosenLG;
            }
            
            if (gauge.isActiveAndEnabled)
            {
                // With no mode, the fill mirrors the Carthage interface bar when it is open and
                // completes from 0.99 upward; a closed interface reads as empty.
                if (_dnaMode == DnaModes._none)
                {
                    if (ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.AEGN).IsOpen(true))
                    {
                        gauge.fillAmount = ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.AEGN).graph.interfaceBar.fillBar.fillAmount;
                        if (gauge.fillAmount >= .99f)
                            CompleteCorrectionBarLoad();
                    }
                    else
                        gauge.fillAmount = 0;

                    computingBoostFx.enabled = false;
                }
                else if (cacheDnaPtc != null)
                {
                    // repairQuantity is on a 0–100 scale, so 45 gives a fill of 0.45. The boost
                    // effect shows only when a repairing tower has a computing boost.
                    gauge.fillAmount = cacheDnaPtc.repairQuantity / 100f;
                    if (cacheDnaPtc.repairingTower != null)
                        computingBoostFx.enabled = cacheDnaPtc.repairingTower.HasComputingBoost();
                    else
                        computingBoostFx.enabled = false;
                }
                else
                {
                    computingBoostFx.enabled = false;
                }
            }
        }
    }
}

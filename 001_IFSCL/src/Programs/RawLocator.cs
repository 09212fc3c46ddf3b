/*
 * Drives the locator panel of the monitor's virtual map: two bar animators, a sector logo,
 * jittering coordinate readouts and a row of chip indicators. ConfirmLoc and errorLoc both start
 * from RazLoc, which rewinds the logo and the big bar to their wait states. When the confirm
 * animation ends, Anm_OnLocEnded freezes the logo, applies the confirm material and reports back
 * to the monitor's PrgVirtualMap. That same program supplies isLocating every physics step and
 * logoCanChange for sector logo changes.
 */
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using IFSCL.Programs;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
using Sirenix.OdinInspector;
using IFSCL.Programs;


namespace IFSCL.Programs
{
    public class RawLocator : SerializedMonoBehaviour
    {
        public TextMeshProUGUI crdX;
        public TextMeshProUGUI crdZ;
        public TextMeshProUGUI targetNameTXT;

        public Animator bigBar;
        public Animator largeBar;

        public GameObject logo;
        public Material materialConfirmLogo;
        public GameObject chipsMissingFX;

        [HideInInspector] public GameObject camLocator;

        /// <summary>
        /// Filled lazily in FixedUpdate from the monitor's PrgVirtualMap while it is unset.
        /// </summary>
        public PrgVirtualMap cachedPrg;

        /// <summary>
        /// Maps each chip kind to its indicator animator; UpdateChipStates walks every entry.
        /// </summary>
        public Dictionary<ChipContentType, Animator> chips = new Dictionary<ChipContentType, Animator>();

        public TextMeshProUGUI chipStateTXT;
        public Color chipStateTXT_ok;
        public Color chipStateTXT_fail;


        public void RazLoc()
        {
            if (logo.activeInHierarchy)
            {
                logo.GetComponent<Animator>().speed = 1;
                logo.GetComponent<Animator>().Play("logoTerritoireWait", -1, 0);
            }

            // Runs even when the logo is inactive, so the confirm material set by Anm_OnLocEnded
            // is always removed.
            logo.GetComponent<Image>().material = null;

            if (bigBar.gameObject.activeInHierarchy)
            {
                bigBar.Play("locatorBigBarWait");
                bigBar.speed = 1;
            }
        }
        public void locChangeSectorSigle(string a) {
            if (ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.re_monitor).logoCanChange && !RAZ.isRestarting) {
                // Nothing changes for an empty name, a name with no matching Territoire, or a
                // territory not yet created; in each case the logo keeps its current sprite.
                if (a != "") if (VirtualWorld.Territoire.GetByName(a) != null) if (VirtualWorld.Territoire.GetByName(a).IsCreated()) {
                    logo.GetComponent<Image>().sprite = VirtualWorld.Territoire.GetByName(a).GetLogoSprite();
                }
            }
        }
        public void errorLoc()
        {
            RazLoc();

            largeBar.Play("locatorLargeBarError", -1, 0);
            bigBar.speed = 1;
        }

        public void ConfirmLoc(bool acceleratedLoc = false, bool skidFast = false)
        {
            UpdateChipStates();
            EvdevoTools.DebugLogList.LogCarteVirtuelle("ConfirmLoc - accelerated=" + acceleratedLoc.ToString() + " | skidFast=" + skidFast.ToString());
            RazLoc();

            largeBar.Play("locatorLargeBarConfirm", -1, 0);

            // skidFast takes precedence over acceleratedLoc. Both true gives speed 12, only
            // acceleratedLoc gives 3.5, and neither gives 1.5.
            if (skidFast)
                bigBar.speed = 12f;
            else if (acceleratedLoc)
                bigBar.speed = 3.5f;
            else
                bigBar.speed = 1.5f;

            // Cross-fades from the wait state that RazLoc just set, rather than snapping into the
            // confirm state.
            bigBar.CrossFade("locatorBigBarConfirm", 0.1f);
        }

        public void Anm_OnLocEnded()
        {
            // Normalized time 1 pins the big bar on the final frame of its confirm state.
            bigBar.Play("locatorBigBarConfirm", -1, 1);

            logo.GetComponent<Animator>().speed = 0;
            logo.GetComponent<Animator>().Play("logoTerritoireWait", -1, 0);

            logo.GetComponent<Image>().material = materialConfirmLogo;

            ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.re_monitor).OnLocBarAnimEnded();

            bigBar.speed = 1;
        }

        public void OnOpen()
        {
            UpdateChipStates();
        }

        public void changeLogo(Territoire t) {
            logo.GetComponent<SpriteRenderer>().sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.superscanLocalisateur_sp, t.GetNom());
        }

        public void FixedUpdate()
        {
            if (cachedPrg == null)
                cachedPrg = ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.re_monitor);
            if (cachedPrg.isLocating)
            {
                // Runs only while locating. Each readout shows a whole number from 0 to 100000,
                // and the Z readout carries a leading minus; for example, 0.42317 becomes 42317.
                crdX.text = Mathf.Floor(Random.value * 100000).ToString();
                crdZ.text = "-" + Mathf.Floor(Random.value * 100000).ToString();
            }
        }


        public void UpdateChipStates()
        {
            // Starts true, so an empty chips dictionary reports all chips as OK.
            bool allChipsOk = true;

            foreach (var chip in chips)
            {
                // A chip counts as failing unless it sits calibrated in its destined reader.
                // Inactive indicators are not animated but still count toward the overall result.
                if (!ChipCode.GetByEnum(chip.Key).IsInDestinedReader_And_Calibrated())
                {
                    allChipsOk = false;
                    if (chip.Value.gameObject.activeInHierarchy)
                        chip.Value.Play("failing", -1, Random.Range(0, 1f));
                }
                else
                {
                    if (chip.Value.gameObject.activeInHierarchy)
                        chip.Value.Play("working", -1, Random.Range(0, 1f));
                }

            }

            if (allChipsOk)
            {
                chipStateTXT.color = chipStateTXT_ok;
                chipStateTXT.text = MSG.GetWord("locChipsAllOk");
            }
            else
            {
                chipStateTXT.color = chipStateTXT_fail;
                chipStateTXT.text = MSG.GetWord("locChipsFail");
            }

            chipsMissingFX.SetActive(!allChipsOk);

            Debug.Log("UpdateChipStates - allChipsOk = " + allChipsOk);
        }
    }
}

/*
 * Drives the earth-link window, which has a charge bar and three panels: last chance, next assault
 * and legacy attack. PostInit hides all three panels, the pulsing charge animation and the red
 * tint. Each Update method then sets the bar fill, the tint and which panel is active from values
 * passed in by its caller. The text comes from MSG lookups.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.SpriteColorFX;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public class FXanaEarthLinkPrefab : FContentPrefab<PrgXanaEarthLink>
    {
        public Animator anim;

        public Animator sbchargeXana;
        public Image sbcharge;
        public GameObject sbbarre;
        public TextMeshProUGUI tooMuchTXT;
        public _2dxFX_ColorChange coloringToRed;

        public GameObject nextAssault_Container;
        public TextMeshProUGUI nextAssault_Description_TXT;
        public TextMeshProUGUI nextAssault_Warning_TXT;
        public CountdownUnit CU_NextAssault;
        public CountdownDisplay CU_Display;

        public GameObject lastChance_Container;
        public TextMeshProUGUI lastChance_Description_TXT;
        public TextMeshProUGUI lastChance_CountdownSec_TXT;
        public TextMeshProUGUI lastChance_CountdownMSec_TXT;

        public GameObject legacyAtk_Container;
        public TextMeshProUGUI legacyAtk_Objective_TXT;
        public TextMeshProUGUI legacyAtk_Description_TXT;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            sbchargeXana.enabled = false;
            coloringToRed.enabled = false;
            lastChance_Container.SetActive(false);
            nextAssault_Container.SetActive(false);
            legacyAtk_Container.SetActive(false);
            nextAssault_Warning_TXT.gameObject.SetActive(false);
        }

        public void AnmCallClose()
        {
            logicAction.CloseWin(false);
        }

        /// <summary>
        /// The first call activates the last-chance panel and hides the other two; later calls only
        /// refresh it. The bar is forced full and tinted red.
        /// </summary>
        public void UpdateLastChance(int cR_secondes, float cR_milisecondes)
        {
            if (!lastChance_Container.activeSelf)
            {
                lastChance_Container.SetActive(true);
                legacyAtk_Container.SetActive(false);
                nextAssault_Container.SetActive(false);
            }

            sbchargeXana.enabled = false;
            coloringToRed.enabled = true;
            sbcharge.fillAmount = 1f;
            lastChance_Description_TXT.text = MSG.GetWord("objLastChanceRTTP").ToUpper();
            tooMuchTXT.text = MSG.GetWord("tooMuchDamages").ToUpper();

            // The milliseconds value is clamped to 0–99 and formatted with two digits, so 7 and
            // 123.4 show as "07" and ":99", and 42.6 rounds to ":43".
            lastChance_CountdownSec_TXT.text = string.Format("{0:00}", cR_secondes);
            cR_milisecondes = Mathf.Clamp(cR_milisecondes, 0f, 99f);
            lastChance_CountdownMSec_TXT.text = ":" + string.Format("{0:00}", cR_milisecondes);
        }

        // pour le swarm rat
        public void UpdateElectricSphere_SwarmRats(bool infiniteWait, int secondsTillReuse)
        {
            nextAssault_Container.SetActive(true);
            legacyAtk_Container.SetActive(false);

            if (infiniteWait)
            {
                coloringToRed.enabled = false;
                nextAssault_Description_TXT.text = MSG.GetSentence("unknownTimeAssault");
                nextAssault_Warning_TXT.gameObject.SetActive(false);
                nextAssault_Description_TXT.gameObject.SetActive(true);
                CU_Display.gameObject.SetActive(false);
            }
            else
            {
                CU_Display.gameObject.SetActive(true);
                if (secondsTillReuse > 0)
                {
                    coloringToRed.enabled = false;
                    nextAssault_Description_TXT.text = MSG.GetSentence("minimumTimeAssault");
                    nextAssault_Warning_TXT.gameObject.SetActive(false);
                    nextAssault_Description_TXT.gameObject.SetActive(true);
                    CU_NextAssault.AfterManualDecrement(secondsTillReuse);
                }
                else
                {
                    coloringToRed.enabled = true;
                    nextAssault_Warning_TXT.text = MSG.GetSentence("anyTimeAssault");
                    nextAssault_Warning_TXT.gameObject.SetActive(true);
                    nextAssault_Description_TXT.gameObject.SetActive(false);
                    CU_Display.Setup(logicAction);
                    CU_NextAssault.SetTimer(0, true);
                }
            }

        }

        /// <summary>
        /// seuilDegats is treated as a percentage: 45 fills the bar to 0.45 and shows "0450/1000".
        /// The legacy-attack panel is shown only when the attack name is neither "noName" nor
        /// empty.
        /// </summary>
        public void UpdateDirectAttack(float seuilDegats, string _atkNom)
        {
            sbchargeXana.enabled = false;
            coloringToRed.enabled = false;
            sbcharge.fillAmount = seuilDegats / 100f;

            if (_atkNom != "noName" && _atkNom != "")
            {
                if (!legacyAtk_Container.activeSelf)
                {
                    legacyAtk_Container.SetActive(true);
                }
                legacyAtk_Objective_TXT.text = MSG.GetWord("objDesactiveTour");
                legacyAtk_Description_TXT.text = MSG.GetWord("seuilDegats") + ": \n <size=20><i>" + string.Format("{0:0000}", (int)(seuilDegats * 10f)) + "/1000</i></size> \n ";
            }
            else
            {
                legacyAtk_Container.SetActive(false);
            }
        }
    }
}

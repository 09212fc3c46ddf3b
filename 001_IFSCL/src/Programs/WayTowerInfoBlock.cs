/*
 * Shows whether tower 0 or tower 9 of a chosen sector is devirtualized and where that tower's
 * passage leads, using logo sprites, two-digit tower numbers and an animator loop. SetupWayTower
 * stores the sector and refreshes at once, and OnTowerStatusChanged can be called again on each
 * status change. The true and false sounds play only when the activeLoop flag actually flips, so
 * repeated calls with the same state stay silent.
 */
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.UI;
using static IFSCL.Singleton<IFSCL.BanqueSonore>;

namespace IFSCL.Programs
{
    public class WayTowerInfoBlock : MonoBehaviour
    {
        public Image sigle;
        public Image sigle2;
        public Text towerNum;
        public Text towerNum2;
        public Image energyFill;
        public GameObject textAnimator;
        
        /// <summary>
        /// Set in Awake. Until then OnTowerStatusChanged returns early.
        /// </summary>
        private Animator animator;
        private Territoire chosenSector;

        private void Awake()
        {
            animator = GetComponent<Animator>();
        }

        public void SetupWayTower(Territoire _t)
        {
            chosenSector = _t;
            OnTowerStatusChanged();
        }

        public void OpenCall()
        {
            // Normalized time 0 restarts the appear clip from its first frame.
            animator.Play("waytowerInfoAppear", -1, 0);
        }

        public void OpenStarted()
        {
            animator.Play("waytowerInfoAppear");
        }

        public void OnTowerStatusChanged()
        {
            // Only territories of type sector are shown. They must hold at least ten towers,
            // because indices 0 and 9 are read directly.
            if (chosenSector == null || animator == null || chosenSector.tType != TerritoireType.sector) // Missed - not important.
                return;

            // The block is blanked when the sector is neutralised or when neither tower 0 nor
            // tower 9 is devirtualized. For example, a non-neutralised sector with only tower 5
            // devirtualized shows "--".
            if (chosenSector.GetStatus() == VirtualBuildStatus.neutralised || (chosenSector.towerList[0].status != VirtualBuildStatus.devirtualized && chosenSector.towerList[9].status != VirtualBuildStatus.devirtualized)) // NEUTRALISED - 01/10 DONE
            {
                sigle.enabled = false;
                sigle2.enabled = false;
                towerNum.text = "--";
                towerNum2.text = "--";
                textAnimator.SetActive(false);
                if (animator.GetBool("activeLoop")) // false sound
                {
                    ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.revirtOS).PlayOneShot(Instance.data.wayTowerInfo_False);
                    animator.SetBool("activeLoop", false);
                }
            }
            else // TOWER DEVIRTUALIZED;
            {
                sigle.enabled = true;
                sigle2.enabled = true;
                if(!animator.GetBool("activeLoop")) // true sound
                {
                    ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.revirtOS).PlayOneShot(Instance.data.wayTowerInfo_True);
                    animator.SetBool("activeLoop", true);
                }
                sigle.sprite = chosenSector.GetLogoSprite();
                textAnimator.SetActive(true);
                // When towers 0 and 9 are both devirtualized, tower 0 wins.
                if (chosenSector.towerList[0].status == VirtualBuildStatus.devirtualized)
                {
                    // A devirtualized tower without a passage is shown as the last tower, and the
                    // method returns before any destination is written.
                    if (chosenSector.towerList[0].GetPassage() == null)
                    {
                        SetAsLastTower(chosenSector.towerList[0]);
                        return;
                    }
                    sigle2.sprite = chosenSector.towerList[0].GetPassage().territoire.GetLogoSprite();
                    towerNum.text = "01";
                    // The :00 format pads the destination ID to two digits, so 3 becomes "03".
                    towerNum2.text = $"{chosenSector.towerList[0].GetPassage().GetDisplayableID_perSector():00}";
                }
                else if (chosenSector.towerList[9].status == VirtualBuildStatus.devirtualized)
                {
                    if (chosenSector.towerList[9].GetPassage() == null)
                    {
                        SetAsLastTower(chosenSector.towerList[9]);
                        return;
                    }
                    sigle2.sprite = chosenSector.towerList[9].GetPassage().territoire.GetLogoSprite();
                    towerNum.text = "10";
                    towerNum2.text = $"{chosenSector.towerList[9].GetPassage().GetDisplayableID_perSector():00}";
                }
                else
                {
                    sigle.enabled = false;
                    sigle2.enabled = false;
                    towerNum.text = "--";
                    towerNum2.text = "--";
                    textAnimator.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Shows the tower's own sector logo and number with "--" as the destination and sets the
        /// energy fill to half; energyFill is not set anywhere else here.
        /// </summary>
        private void SetAsLastTower(Tour _t)
        {
            Debug.Log("SetAsLastTower " + _t.GetDisplayableID_perSector()+ " from "+ _t.GetTerritoire().GetTranslatedName());
            sigle2.sprite = _t.territoire.GetLogoSprite();
            towerNum.text = $"{_t.GetDisplayableID_perSector():00}";
            towerNum2.text = "--";
            energyFill.fillAmount = .5f;
            textAnimator.SetActive(false);
        }
    }
}

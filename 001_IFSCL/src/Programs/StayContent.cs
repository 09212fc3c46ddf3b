/*
 * Presents the warrior-tab content of a transfer screen: scanner activity gauges, two particle
 * squares that DOTween fades and tints, a health-issue alert, a pulse status line, and the blob,
 * purple bar and DNA animators. It holds no state of its own beyond these visuals. Outside callers
 * drive it through the On hooks, SetParticle and UpdatePouls as tabs and selected warriors change.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;
using System.Collections.Generic;
using TMPro;
using DG.Tweening;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
    public class StayContent : MonoBehaviour
    {
        /// <summary>
        /// Each particle colour comes as a pair: the plain value tints the base square and the D
        /// value tints the overlay square.
        /// </summary>
        public Color32 carreGreen;
        public Color32 carreGreenD;
        public Color32 carreRed;
        public Color32 carreRedD;
        public Color32 carreJaune;
        public Color32 carreJauneD;
        public Color32 carrePurple;
        public Color32 carrePurpleD;

        public Animator blob;

        public Animator chargePurple;
        public Animator adnMix;
        public Animator pouls;
        public Image blobImg;
        public Image particlesSquareImage;
        public Image particlesSquareOver;
        public Image poulsColoredState;
        public AudioSource soloAudioSource;

        public List<Animator> scanJauges;
        public List<GameObject> scanJaugesStopFeeback;
        public GameObject healthIssue;
        public GameObject buttonDna;
        public TextMeshProUGUI poulsTxt;
        public Color healthScanBarColor;
        public Color blobCyan;
        public Color blobRed;

        /// <summary>
        /// Entries are matched by index with Scanner.liste, so scanJauges and scanJaugesStopFeeback
        /// need at least one entry per scanner. Health-scan scanners get the health bar colour,
        /// unplugged ones show their stop marker, and idle ones hide their gauge.
        /// </summary>
        public void UpdateScanographesGauges()
        {
            int i = 0;
            foreach (Scanner _scanner in Scanner.liste)
            {
                if (_scanner.healthScanMode)
                {
                    scanJauges[i].GetComponent<Image>().color = healthScanBarColor;
                }
                else
                {
                    scanJauges[i].GetComponent<Image>().color = Color.white;
                }

                scanJaugesStopFeeback[i].SetActive(!_scanner.branchement);

                if (_scanner.etat != ScannerState.IDLE)
                {
                    scanJauges[i].gameObject.SetActive(true);
                    // Each gauge plays its own clip from a staggered start: scanner 0 begins at
                    // 0.2 of its clip and scanner 2 at 0.4, so neighbouring bars move out of step.
                    scanJauges[i].Play("scanJaugeAnim" + i, -1, 0.2f + (i) / 10f);
                }
                else
                {
                    scanJauges[i].gameObject.SetActive(false);
                }

                i++;
            }
        }

        /// <summary>
        /// Killing any running colour tween first stops an older fade from fighting the new one;
        /// both squares reach the new tint over one second.
        /// </summary>
        public void SetParticleSquareColor(Color32 color, Color32 colorD)
        {
            particlesSquareImage.DOKill();
            particlesSquareImage.DOColor(color, 1f);
            particlesSquareOver.DOKill();
            particlesSquareOver.DOColor(colorD, 1f);
        }


        public void DisplayHealthIssue()
        {
            healthIssue.SetActive(true);
            healthIssue.GetComponent<Animator>().Play("Show");
        }

        public void HideHealthIssue(bool withAnim)
        {
            // The animated path needs the object active in the hierarchy so its Animator can run.
            // It leaves healthIssue active and plays the card sound through the parent's
            // AudioSource. Otherwise the alert is switched off at once.
            if (withAnim && gameObject.activeInHierarchy)
            {
                healthIssue.GetComponent<Animator>().Play("Hide");

                GetComponentInParent<AudioSource>().PlayOneShot(
                     Singleton<BanqueSonore>.Instance.data.scanCardAppearHScanToScan);
            }
            else
            {
                healthIssue.SetActive(false);
            }
        }

        /// <summary>
        /// DOComplete snaps any running tween on each square to its end, so the one-second fade to
        /// full opacity starts from a settled state.
        /// </summary>
        public void EnableParticleSquareColor()
        {
            particlesSquareImage.DOComplete();
            particlesSquareImage.DOFade(1, 1f);
            particlesSquareOver.DOComplete();
            particlesSquareOver.DOFade(1, 1f);
        }
        /// <summary>
        /// Works like EnableParticleSquareColor but fades both squares to transparent.
        /// </summary>
        public void DisableParticleSquareColor()
        {
            particlesSquareImage.DOComplete();
            particlesSquareImage.DOFade(0, 1f);
            particlesSquareOver.DOComplete();
            particlesSquareOver.DOFade(0, 1f);
        }

        /// <summary>
        /// Every tab type hides the pulse, the DNA button and the blob, and plays the reversed
        /// purple bar at its end. Tabs other than embark also fade out the particles, turn the DNA
        /// mix off and first set the forward bar to its end.
        /// </summary>
        public void OnSetUpperTabType(UpperTabType _transTabType)
        {
            pouls.gameObject.SetActive(false);
            buttonDna.SetActive(false);
            if (_transTabType != UpperTabType.embarquement)
            {
                DisableParticleSquareColor();
                chargePurple.Play("purpleBarAnim", -1, 1f);
                adnMix.Play("adnOff");
            }
            if (_transTabType == UpperTabType.virtualisationV2)
            {
                DisableParticleSquareColor();
            }
            chargePurple.Play("purpleBarAnimReverse", -1, 1f);
            blob.gameObject.SetActive(false);
        }

        public void OnSetFrontLw()
        {
            blobImg.color = blobRed;
        }
        public void OnSetNotFrontLw()
        {
            blobImg.color = blobCyan;
        }


        /// <summary>
        /// Returns the tab to its neutral look: cyan blob, faded particles, normal pulse and the
        /// DNA mix off.
        /// </summary>
        public void OnHideLw()
        {
            blobImg.color = blobCyan;
            DisableParticleSquareColor();

            UpdatePouls(RevirtStatus.Normal, "");
            adnMix.Play("adnOff");
        }

        public void OnSetupNoNull_LwTabContent(RevirtStatus revirtStatus, string LwName)
        {
            blob.gameObject.SetActive(true);
            pouls.gameObject.SetActive(true);
            UpdatePouls(revirtStatus, LwName);
        }

        /// <summary>
        /// Normal shows the plain word and hides the coloured marker. The other three statuses show
        /// their tooltip text with the marker in a fixed tint per status. A status not listed
        /// leaves the display unchanged.
        /// </summary>
        public void UpdatePouls(RevirtStatus revirtStatus,string nomLG)
        {
            switch (revirtStatus)
            {
                case RevirtStatus.Normal:
                    {
                        poulsTxt.text = MSG.GetWord("normal");
                        poulsColoredState.enabled = false;
                        break;
                    }
                case RevirtStatus.Exhausted:
                    {
                        poulsTxt.text = MSG.GetTooltip("exhaustedPeriod");
                        Color pulsColor;
                        ColorUtility.TryParseHtmlString("#AD0E00", out pulsColor);
                        poulsColoredState.enabled = true;
                        poulsColoredState.color = pulsColor;
                        break;
                    }
                case RevirtStatus.Recovery:
                    {
                        poulsTxt.text = MSG.GetTooltip("recoverPeriod");
                        Color pulsColor;
                        ColorUtility.TryParseHtmlString("#ADA700", out pulsColor);
                        poulsColoredState.enabled = true;
                        poulsColoredState.color = pulsColor;
                        break;
                    }
                case RevirtStatus.Tired:
                    {
                        poulsTxt.text = MSG.GetTooltip("tiredPeriod");
                        poulsColoredState.enabled = true;
                        Color pulsColor;
                        ColorUtility.TryParseHtmlString("#AD5200", out pulsColor);
                        poulsColoredState.color = pulsColor;
                        break;
                    }
            }
        }











        /// <summary>
        /// Selecting a warrior for transfer restarts the blob's appearance and the purple bar from
        /// the start and hides the DNA button. The not-selected case loops the blob, holds the bar
        /// at its end and shows the button.
        /// </summary>
        public void OnTransfLG_Selected()
        {
            DisableParticleSquareColor();
            blob.Play("animBlobApparition");
            chargePurple.Play("purpleBarAnim", -1, 0f);
            buttonDna.SetActive(false);
        }
        public void OnNOTTransfLG_Selected()
        {
            blob.Play("animBlobBoucle");
            chargePurple.Play("purpleBarAnim", -1, 1f);
            buttonDna.SetActive(true);
        }



        /// <summary>
        /// Known names are yellow, green, red and purple, and each pairs a DNA animation with its
        /// square colours; any other string is only logged.
        /// </summary>
        public void SetParticle(string colorc)
        {
            Debug.Log("SetParticle "+colorc);
            switch (colorc)
            {
                case "yellow":
                    {
                        adnMix.Play("adnYellowAnim");
                        SetParticleSquareColor(carreJaune, carreJauneD);
                        break;
                    };
                case "green":
                    {
                        adnMix.Play("adnGreenAnim");
                        SetParticleSquareColor(carreGreen, carreGreenD);
                        break;
                    };
                case "red":
                    {
                        adnMix.Play("adnRedAnim");
                        SetParticleSquareColor(carreRed, carreRedD);
                        break;
                    };
                case "purple":
                    {
                        adnMix.Play("adnPurpleAnim");
                        SetParticleSquareColor(carrePurple, carrePurpleD);
                        break;
                    };
            }
        }

        /// <summary>
        /// The adnOff clip plays only while the DNA animator is active in the hierarchy.
        /// </summary>
        public void OnInit()
        {
            if (adnMix.gameObject.activeInHierarchy)
            {
                adnMix.Play("adnOff");
            }
        }
        public void OnPrefabOpenStarted()
        {
            pouls.gameObject.SetActive(false);
        }

        
    }
}

#pragma warning disable CS0114
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    /// <summary>
    /// The superscan prefab (specialisation of the generic towerscan prefab)
    /// </summary>
    public class FSuperscanPrefab : FGenericTowerscanPrefab<PrgSuperscan>
    {
        /// <summary>
        /// Prefab of the xana sigle of the superscan
        /// </summary>
        public XanaSigle xanaSigle;

        /// <summary>
        /// Superscan animator
        /// </summary>
        public Animator anim;

        /// <summary>
        /// Image of the tower being scanned
        /// </summary>
        public Image etatTour, etatTourDock, etatTourCadre;

        /// <summary>
        /// Image of the superscan animation
        /// </summary>
        public RawImage rawImage;

        /// <summary>
        /// The lyoko guerrier which have joined a tower superscanned are listed here
        /// </summary>
        public SuperscanBox[] boxes;

        /// <summary>
        /// Opened infotour tmpro position. When close, info tour tmpro is moved down
        /// </summary>
        private Vector3 posInfoTour;

        /// <summary>
        /// The coroutine of the test based superscanning
        /// </summary>
        public Coroutine regularBlipTestCC;
        #region Events
        /// <summary>
        /// Call the locate button of the editor
        /// </summary>
        public void CallLocateButton()
        {
            // Asks the program logic to locate the scanned tower on the virtual map; this panel
            // only forwards the editor button.
            logicAction.LocateScannedTower_OnVmap();
        }

        /// <summary>
        /// Start the regular blip in the tour3D while superscan open
        /// </summary>
        public void StartBlipTest()
        {
            // Stopping any earlier loop first keeps a single blip loop running, so reopening never
            // stacks two timers that blip twice as often.
            if (regularBlipTestCC != null)
            {
                StopCoroutine(regularBlipTestCC);
            }
            regularBlipTestCC = StartCoroutine(RegularBlipTest());
        }

        /// <summary>
        /// Iterator for permit regulary test result animation on tour3D while superscan open
        /// </summary>
        /// <returns></returns>
        public IEnumerator RegularBlipTest()
        {
            // The loop ends by itself once the program is closed, so nothing has to stop it from
            // outside.
            while (logicAction.IsOpen(false))
            {
                // Blips only while a tower is scanned, its control effect is enabled and the
                // HOPPER camp has not activated it; the null test uses GetScannedTower(true) while
                // the other reads use false.
                if (logicAction.GetScannedTower(true) != null && logicAction.GetScannedTower(false).takingControlBlipVFX
                    && !logicAction.GetScannedTower(false).IsActivatedBy(Camp.HOPPER))
                {
                    TourSuperscan3D.instance.RegularBlip();
                }
                // One blip check every 3 seconds, for example about 20 checks over a minute with
                // the program open.
                yield return new WaitForSeconds(3f);
            }

            // Reached only after the loop has ended, so the coroutine stops its own handle, which
            // still points to this run.
            if (regularBlipTestCC != null)
            {
                StopCoroutine(regularBlipTestCC);
            }
        }
        #endregion
        #region Core
        /// <summary>
        /// Init hard reference and cache some information
        /// </summary>
        /// <param name="f"></param>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            // The energy block display stays hidden until something asks for it.
            energyzeBlocManager.Hide();
            // Caches the open position of the info text; every slide animation below is measured
            // from it, so it has to be read before any tween moves the text.
            this.posInfoTour = infoTourTXT.transform.localPosition;
        }

        /// <summary>
        /// Call a superscanBox to be displayed on superscan program 
        /// </summary>
        public void callBox(LyokoGuerrier _LG, bool _goUp)
        {
            SuperscanBox box = SuperscanBox.GetFreeBox(boxes);
            // A box is shown only if a free one exists and the warrior's guide reaches the tower
            // now displayed; otherwise the event is dropped with no queue.
            if (box != null && logicAction.IDUniv_tour_aff == _LG.GetGuide(true).UnivIDAccessibleTower)
            {
                box.gameObject.SetActive(true);
                box.lgBody.sprite = GameSceneData.GetLwBodyMiniature(_LG);
                DataLoader.SetByKey_DnaPortrait(box.portrait, _LG.character, true);
                // Idle is played first to reset the box, then at once replaced by the up or down
                // clip.
                box.animator.Play("superscanBoxIdle");
                if (_goUp)
                {
                    box.animator.Play("superscanBoxGoUp");
                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.superscan_UpTower, 1f);
                }
                else
                {
                    box.animator.Play("superscanBoxGoDown");
                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.superscan_DownTower, 1f);
                }
            }
        }

        /// <summary>
        /// Reset the superscan look on open
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            anim.Play("superscanIdleVide");
            xanaSigle.gameObject.SetActive(false);
            // Everything is cleared at open so no value or sigil from the last scanned tower
            // flashes on screen before new data comes in.
            SetWorldTXT(0, 0, 0);
            etatTour.fillAmount = 0;
            etatTourCadre.fillAmount = 0;
            tauxHpTXT.text = "";
            SetCrdTXT(0, 0);
            xanaSigle.Hide(false);
            // Leaves the info text hidden and parked 40 units above its open spot, ready for the
            // slide-in.
            RAZinfoTour();
        }

        /// <summary>
        /// Set the text of the loading crd information (encoder and decoder)
        /// </summary>
        public void SetCrdTXT(int _x, int _z)
        {
            // Pads to four digits in monospace so the number keeps its width, for example 42 shows
            // as 0042; values over 9999 just grow wider.
            crdxTXT.text = string.Format("<mspace=.65em>{0:0000}</mspace>", _x);
            crdyTXT.text = string.Format("<mspace=.65em>{0:0000}</mspace>", _z);
        }

        /// <summary>
        /// Update the dock on tower display if the dock is opened
        /// </summary>
        public void Update()
        {
            // The dock copies the main gauge's fill and alpha every frame, but only while it is
            // active in the hierarchy.
            if (etatTourDock.gameObject.activeInHierarchy)
            {
                etatTourDock.fillAmount = etatTour.fillAmount;
                etatTourDock.SetTransparency(etatTour.color.a);
            }
        }

        /// <summary>
        /// Animation on switch tower instance
        /// Use it to permit to change the current tower being focus
        /// without this affect the choice of the player
        /// </summary>
        public void OnTowerSwitch()
        {
            SetWorldTXT(0, 0, 0);
            SetCrdTXT(0, 0);
            xanaSigle.Hide(false);

            etatTour.DOFade(0, 0.5f);
            etatTourCadre.DOFade(0, 0.5f);
            tauxHpTXT.DOFade(0, 0.5f);
            infoTourTXT.DOFade(0, 1);
            // The text slides 30 units down while it fades, and RAZinfoTour only runs after that,
            // so the text is never cleared while still visible.
            infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 1).OnComplete(RAZinfoTour);

        }

        /// <summary>
        /// Set the info tour to null. Use it to permit huge animation on
        /// tower focus switch
        /// </summary>
        public void RAZinfoTour()
        {
            infoTourTXT.DOFade(0, 0f);
            infoTourTXT.text = "";
            tauxHpTXT.text = "";
            // Parks the text 40 units above the open spot, so the next OnNewInfoString slides it
            // down into place.
            infoTourTXT.transform.localPosition = new Vector2(posInfoTour.x, posInfoTour.y + 40);
            DisplayComputingPowerBoost(false, false);
        }

        /// <summary>
        /// Reset the dock on hide dock button clicked
        /// </summary>
        public void ClearInfo()
        {
            etatTourCadre.fillAmount = 0;
            etatTour.fillAmount = 0;
            tauxHpTXT.text = "";

            // An empty info text runs the close animation; if text is still there it is left as
            // is.
            if (infoTourTXT.text == "")
            {
                infoTourTXT.DOFade(0, 1);
                infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 1).OnComplete(RAZinfoTour);
                DisplayComputingPowerBoost(false, false);
            }

        }

        /// <summary>
        /// What append when player want to confirm the activation of the tower being scanned?
        /// <para>clean interface, display xana undopressable activations. disable some useless things</para>
        /// </summary>
        public void OnConfirm(Camp activationCamp)
        {
            etatTourCadre.fillAmount = 0;
            etatTour.fillAmount = 0;
            tauxHpTXT.text = "";

            // Zero-length fades set alpha 0.45 at once, leaving the gauge dim after confirmation.
            etatTour.DOFade(0.45f, 0);
            etatTourCadre.DOFade(0.45f, 0);
            tauxHpTXT.DOFade(1, 1);

            if (activationCamp == Camp.XANA)
            {
                xanaSigle.Display(false);
            }
            else
            {
                xanaSigle.Hide(false);
            }
        }

        /// <summary>
        /// What append when player don't want to continue the activation of the tower being superscanned?
        /// </summary>
        public void OnDesaff()
        {
            etatTour.DOFade(0, 0.5f);
            etatTourCadre.DOFade(0, 0.5f);
            tauxHpTXT.DOFade(0, 0.5f);
            infoTourTXT.DOFade(0, 0.5f);
            infoTourTXT.transform.DOLocalMoveY(posInfoTour.y - 30, 0.5f).OnComplete(RAZinfoTour);

            DisplayComputingPowerBoost(false, false);
            anim.CrossFade("superscanFinish", 0.1f);
        }

        /// <summary>
        /// Display a new info string about the scanned tower
        /// </summary>
        public void OnNewInfoString(string completeString)
        {
            // Only the first string after a reset plays the fade and slide-in; later strings
            // replace the text with no new animation.
            if (infoTourTXT.text == "")
            {
                RAZinfoTour();
                infoTourTXT.DOFade(1, 1);
                infoTourTXT.transform.DOLocalMoveY(posInfoTour.y, 1);
            }

            infoTourTXT.text = completeString;
        }

        /// <summary>
        /// Update the super scan result line. Must show nothing
        /// if nothing is available. Otherwise, must show the hp
        /// of the result tower through animation
        /// </summary>
        public void UpdateTauxHpTXT(bool fastUpdateHPtext, bool animEnded, int IDUniv_tour_aff)
        {
            // No scanned tower (ID -1), an unfinished animation or an active research blanks the
            // line; the fast path keeps the gauge fill, the others empty it.
            if (fastUpdateHPtext || !animEnded || IDUniv_tour_aff == -1 || logicAction.isResearching)
            {
                tauxHpTXT.text = "";
                if (!fastUpdateHPtext)
                    etatTour.fillAmount = 0;
                return;
            }

            // smooth decrease
            if (etatTour.fillAmount > logicAction.GetScannedTower(false).hp / 100f)
            {
                // Moves toward the tower hp at 0.5 fill per second and clamps to the target, so it
                // never overshoots; from 1.0 to hp 40 takes 1.2 seconds.
                etatTour.fillAmount -= 0.5f * Time.deltaTime;
                if (etatTour.fillAmount < logicAction.GetScannedTower(false).hp / 100f)
                {
                    etatTour.fillAmount = logicAction.GetScannedTower(false).hp / 100f;
                }
            }
            // smooth check
            if (etatTour.fillAmount < logicAction.GetScannedTower(false).hp / 100f)
            {
                etatTour.fillAmount += 0.5f * Time.deltaTime;

                if (etatTour.fillAmount > logicAction.GetScannedTower(false).hp / 100f)
                {
                    etatTour.fillAmount = logicAction.GetScannedTower(false).hp / 100f;
                }
            }
            // Shows the animated fill, not the raw hp, and floors it: a fill of 0.406 reads 40%.
            tauxHpTXT.text = Mathf.FloorToInt(etatTour.fillAmount * 100) + "%";

        }

        /// <summary>
        /// Dev method use for make a stress test on decrypted values
        /// </summary>
        public void Changerchiffres()
        {
            // Random.Range with int bounds leaves out the upper bound, so values run 0..1000, 0..9
            // and 0..10.
            SetCrdTXT(Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)), Mathf.FloorToInt(UnityEngine.Random.Range(0, 1001)));
            SetWorldTXT(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 11), UnityEngine.Random.Range(0, 11));
        }
        #endregion
    }
}

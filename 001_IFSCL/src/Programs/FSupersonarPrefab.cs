using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using System.Collections;
using TMPro;
using UnityEngine.UI.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    /// <summary>
    /// Here is the supersonar prefab to have a idea of the decrypted coordinate of the vehicle to find on the map
    /// </summary>
    public class FSupersonarPrefab : FContentPrefab<PrgSupersonar>
    {
        #region Core variables
        [Header("Text to update")]
        /// <summary>
        /// Coordinnate up and left from the red square
        /// </summary>
        public TextMeshProUGUI crdUpTXT;

        /// <summary>
        /// Coordinates down from the red square
        /// </summary>
        public TextMeshProUGUI crdDownTXT;

        /// <summary>
        /// Name of the vehicle blue card
        /// </summary>
        public TextMeshProUGUI blueCard_nameTXT;

        /// <summary>
        /// Name of the vehicle on green card
        /// </summary>
        public TextMeshProUGUI greenCard_nameTXT;

        /// <summary>
        /// Name of the vehicle on the red card
        /// </summary>
        public TextMeshProUGUI redCard_nameTXT;

        [Header("Objects to display / hide")]
        /// <summary>
        /// Blue card
        /// </summary>
        public GameObject blueCard;

        /// <summary>
        /// Green card
        /// </summary>
        public GameObject greenCard;

        /// <summary>
        /// Red card
        /// </summary>
        public GameObject redCard;

        /// <summary>
        /// Square on the minimap to represent the result
        /// </summary>
        public GameObject targetSquare;

        /// <summary>
        /// Green target on minimap if correct tower in range
        /// </summary>
        public GameObject triangleFound;

        /// <summary>
        /// Reference to the minimap gui prefab
        /// </summary>
        public GameObject minimap;

        [Header("References to objects whose transform change")]
        /// <summary>
        /// Line between target square and ui to show
        /// representation of the text to show on graph
        /// </summary>
        public UILineRenderer lineR_R, lineR_L;

        /// <summary>
        /// Square result
        /// </summary>
        public Image targetSquareImg;

        /// <summary>
        /// The vignette surround the screen
        /// </summary>
        public Image vignette;

        [Header("Elementary internal variables")]
        /// <summary>
        /// Do loop the position of the square ?
        /// </summary>
        public bool loop;

        /// <summary>
        /// Loop coroutines
        /// </summary>
        Coroutine LCPcc, LCP3Dcc;

        /// <summary>
        /// Time coroutine
        /// </summary>
        Coroutine CCtiming;

        /// <summary>
        /// Success animation coroutine
        /// </summary>
        Coroutine CCSucceed;

        /// <summary>
        /// The current status
        /// </summary>
        public SupersonarStatus supersonarStatus;

        /// <summary>
        /// The search object
        /// </summary>
        public VirtualBuild target;

        /// <summary>
        /// the last vehicle to be found
        /// </summary>
        public VirtualBuild lastFoundVb;

        /// <summary>
        /// A reference to the mater icon to display on mouse over on the loading bar at the bottom of the supersonar
        /// </summary>
        public ReadySyncTooltip syncReadyTooltip;
        #endregion

        #region Sound
        [Header("Sounds")]
        public AudioClip supersonarSetNewTarget;
        public AudioClip supersonarFailure;
        #endregion

        #region Core methods
        /// <summary>
        /// Setup the card hide variables
        /// </summary>
        /// <param name="f"></param>
        public override void PostInit(ProgramsF f)
        {
            // Everything starts hidden; the minimap only shows once a search begins.
            base.PostInit(f);
            //Setup the card to be hidden
            redCard.SetActive(false);
            greenCard.SetActive(false);
            blueCard.SetActive(false);
            triangleFound.SetActive(false);
            minimap.SetActive(false);
            //Setup the txt
            crdUpTXT.text = "-\n-";
            crdDownTXT.text = "-\n-";
            //Cards
            redCard.SetActive(false);
            greenCard.SetActive(false);
            blueCard.SetActive(false);
        }

        /// <summary>
        /// Hide the autoclose gauge when reopening the supersonar interface
        /// </summary>
        public override void OnOpenCall()
        {
            autoCloseGauge.Hide();
        }

        /// <summary>
        /// Use this method to start looping the square if X or xana brigade is found
        /// Use false on fail or auto close
        /// </summary>
        /// <param name="_onOff"></param>
        public void LoopSquare(bool _onOff)
        {
            loop = _onOff;
            if (_onOff)
            {
                // The research ends through TimePass, not through the loop flag, so this timer
                // must start with the loops.
                CCtiming = StartCoroutine(TimePass());
                triangleFound.SetActive(false);
                SetSupersonarStatus(SupersonarStatus.researching);
                LCPcc = StartCoroutine(LoopSquarePosition());
                LCP3Dcc = StartCoroutine(Loop3Dcam());

                // Starts the minimap flat and scales it open after 0.2 seconds, so it unfolds
                // vertically.
                this.minimap.transform.localScale = new Vector3(1, 0, 1);
                this.minimap.SetActive(true);
                this.minimap.transform.DOScaleY(1, 0.3f).SetDelay(0.2f);

                this.SetSupersonarStatus(SupersonarStatus.researching);
            }
            else
            {
                // Turning off stops every coroutine, including the success animation, so a fresh
                // search never overlaps an old one.
                if (CCSucceed != null)
                {
                    StopCoroutine(CCSucceed);
                }
                if (CCtiming != null)
                {
                    StopCoroutine(CCtiming);
                }
                if (LCPcc != null)
                {
                    StopCoroutine(LCPcc);
                }
                if (LCP3Dcc != null)
                {
                    StopCoroutine(LCP3Dcc);
                }
            }

        }

        /// <summary>
        /// Method to set no square
        /// </summary>
        public void SetNoSquare(bool doEmpty)
        {
            // Fixes vignette alpha at 0.7 with no fade, cancelling the darker look left by
            // Succeed.
            vignette.color = new Color(vignette.color.r, vignette.color.g, vignette.color.b, 0.7f);
            minimap.SetActive(false);
            targetSquare.SetActive(false);
            lineR_R.gameObject.SetActive(false);
            lineR_L.gameObject.SetActive(false);
            //Update the status
            if (doEmpty)
            {
                SetSupersonarStatus(SupersonarStatus.empty);
                triangleFound.SetActive(false);
            }

            //display a dash on crds
            crdUpTXT.text = "-\n-";
            crdDownTXT.text = "-\n-";
        }

        /// <summary>
        /// Update target related texts
        /// </summary>
        public void UpdateTargetTXT()
        {
            // A null target blanks all cards and falls back to the empty status; the blue card
            // name is not touched in that case.
            if (target == null)
            {
                SetNoSquare(true);
                greenCard_nameTXT.text = " - ";
                redCard_nameTXT.text = " - ";

                CheckCardDisplay();
                return;
            }
            SetNoSquare(false);
            blueCard_nameTXT.text = target.GetTranslatedName();
            greenCard_nameTXT.text = target.GetTranslatedName();
            redCard_nameTXT.text = target.GetTranslatedName();
            // Having a target shows the blue card with the status set to wait for launch.
            SetSupersonarStatus(SupersonarStatus.waitToLaunch);
        }
        #endregion

        #region Supersonar behavior - search cards, set newtarget, key methods...
        /// <summary>
        /// Timer for the end of the scan
        /// </summary>
        public IEnumerator TimePass()
        {
            // The int overload gives a whole duration of 11 to 14 seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(11, 15));
            Complete();
        }

        /// <summary>
        /// Base time between two moves of the 3D camera
        /// </summary>
        public float timeBetweenPositionLoops = 0.5f;

        /// <summary>
        /// Change position of result diplayed by supersonar through each values!
        /// </summary>
        public IEnumerator LoopSquarePosition()
        {
            this.targetSquare.SetActive(true);
            lineR_R.gameObject.SetActive(true);
            lineR_L.gameObject.SetActive(true);
            while (loop)
            {
                yield return new WaitForSeconds(0.05f);
                // Every 50 ms the square jumps and takes white, solid blue or almost transparent
                // blue, which makes it flicker.
                switch (Random.Range(0, 3))
                {
                    case 0: targetSquareImg.color = Color.white; break;
                    case 1: targetSquareImg.color = new Color32(11, 150, 255, 255); break;
                    case 2: targetSquareImg.color = new Color32(11, 150, 255, 10); break;
                }
                // Int ranges leave out the top value: x runs -130..169, y runs -88..87.
                targetSquare.transform.localPosition = new Vector2(Random.Range(-130, 170), Random.Range(-88, 88));

                // Each line keeps its first point and ends on the square, given in the line's own
                // local space.
                this.lineR_R.Points = new Vector2[] { lineR_R.m_points[0], targetSquare.transform.localPosition - lineR_R.transform.localPosition };
                this.lineR_L.Points = new Vector2[] { lineR_L.m_points[0], targetSquare.transform.localPosition - lineR_L.transform.localPosition };

                // Shows the square's local position, padded to three digits, as the coordinates.
                crdUpTXT.text = string.Format("{0:000}\n{1:000}", targetSquare.transform.localPosition.x, targetSquare.transform.localPosition.y);
                crdDownTXT.text = string.Format("{0:000}\n{1:000}", targetSquare.transform.localPosition.x, targetSquare.transform.localPosition.y);

                this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.smapSetCrdPointer);
            }
        }

        /// <summary>
        /// Loop the zoom / positioning of 3D camera to have a real
        /// simulation of the search on the minimap (of the X point)
        /// </summary>
        public IEnumerator Loop3Dcam()
        {
            while (loop)
            {
                // Waits a random time from the base to base plus 0.2 seconds, so camera moves do
                // not fall on a regular beat.
                yield return new WaitForSeconds(Random.Range(this.timeBetweenPositionLoops, this.timeBetweenPositionLoops + 0.2f));
                this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.smapZoomInSimple);
                Supersonar3D.instance.MovePositionRandom();
            }
        }

        /// <summary>
        /// Method using on complete the research
        /// </summary>
        public void Complete()
        {
            // The research is closed before the result is checked, whatever the outcome.
            logicAction.research.Complete(true);
            LoopSquare(false);
            Navskid skid = target as Navskid;
            // Success needs a Navskid target that IsMater and has a recon zone; any other or null
            // target fails.
            if (skid != null && skid.IsMater() && skid.reconZone != null)
            {
                Debug.Log("succeed supersonar research for " + skid.GetNom());
                Succeed();
            }
            else
            {
                if (skid)
                    Debug.Log("failed supersonar research for " + skid.GetNom());
                Fail();
            }
        }

        /// <summary>
        /// Fail the supersonar search and diplayed an error to
        /// player
        /// </summary>
        private void Fail()
        {
            // Clearing it means a failure leaves no stale last found vehicle.
            this.lastFoundVb = null;
            SetSupersonarStatus(SupersonarStatus.failed);
            targetSquare.SetActive(false);
            triangleFound.SetActive(false);
            lineR_R.gameObject.SetActive(false);
            lineR_L.gameObject.SetActive(false);
            crdUpTXT.text = "-\n-";
            crdDownTXT.text = "-\n-";

            // Folds the minimap shut, the reverse of the open animation.
            this.minimap.transform.DOScaleY(0, 0.3f).SetDelay(0.1f);

            Supersonar3D.instance.CallIdleLoop();
        }

        /// <summary>
        /// When succeed, the minimap is shrinked, with an amazing zoom animation
        /// </summary>
        private void Succeed()
        {
            lastFoundVb = target;
            // The handle is kept so LoopSquare(false) can stop this animation.
            CCSucceed = StartCoroutine(ckl());
            // Sets alpha to 0.7 first so the fade to 0.9 always starts from the same level.
            this.vignette.SetTransparency(0.7f);
            this.vignette.DOFade(0.9f, 1);
        }
        #endregion

        #region Supersonar Status, panels behavior

        /// <summary>
        /// change the supersonar status
        /// </summary>
        /// <param name="_status"></param>
        public void SetSupersonarStatus(SupersonarStatus _status)
        {
            supersonarStatus = _status;
            CheckCardDisplay();
        }

        /// <summary>
        /// Hide a card through its disappear animation if it is displayed
        /// </summary>
        public void HideCard(GameObject gb)
        {
            //Use the animator
            if (gb.activeSelf)
            {
                // The card needs an Animator component; hidden cards are skipped, so no disappear
                // animation plays on something already gone.
                gb.GetComponent<Animator>().Play("supersonarCardDisappear");
            }
        }

        /// <summary>
        /// List right cards to display (in position to behind)
        /// </summary>
        public void CheckCardDisplay()
        {
            switch (supersonarStatus)
            {
                case SupersonarStatus.empty:
                    // The zoom sound plays only when a card is actually cleared, not on repeated
                    // empty states.
                    if (blueCard.activeSelf || greenCard.activeSelf || redCard.activeSelf)
                    {
                        this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.smapZoomIn);
                    }
                    HideCard(blueCard);
                    HideCard(greenCard);
                    HideCard(redCard);
                    break;
                case SupersonarStatus.waitToLaunch:
                case SupersonarStatus.researching:
                    // Each status sound plays only on the change that shows its card, so calling
                    // this again stays silent.
                    if (!blueCard.activeSelf)
                    {
                        this.PlayOneShot(supersonarSetNewTarget);
                    }
                    blueCard.SetActive(true);
                    HideCard(greenCard);
                    HideCard(redCard);
                    break;
                case SupersonarStatus.failed:
                    if (!redCard.activeSelf)
                    {
                        this.PlayOneShot(supersonarFailure);
                    }
                    redCard.SetActive(true);
                    HideCard(blueCard);
                    HideCard(greenCard);
                    break;
                case SupersonarStatus.succeded:
                    if (!greenCard.activeSelf)
                    {
                        this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.smapZoomIn);
                    }
                    greenCard.SetActive(true);
                    HideCard(blueCard);
                    HideCard(redCard);
                    break;
            }
        }
        #endregion

        #region End search
        /// <summary>
        /// End animation iterator
        /// </summary>
        private IEnumerator ckl()
        {
            this.targetSquare.SetActive(true);
            lineR_R.gameObject.SetActive(true);
            lineR_L.gameObject.SetActive(true);
            SetSupersonarStatus(SupersonarStatus.succeded);

            Supersonar3D.instance.ZoomResult();

            yield return new WaitForSeconds(0.5f);
            //Display triangle found
            this.triangleFound.SetActive(true);
            // The triangle is put where the square last stopped, which marks the found spot.
            this.triangleFound.transform.localPosition = this.targetSquare.transform.localPosition;
            this.targetSquareImg.color = Color.white;

            // Three 0.1 second on/off blinks between white and blue; the last step keeps the
            // triangle visible.
            yield return new WaitForSeconds(0.1f);
            this.triangleFound.SetActive(false);
            this.targetSquareImg.color = new Color32(11, 150, 255, 255);

            yield return new WaitForSeconds(0.1f);
            this.triangleFound.SetActive(true);
            this.targetSquareImg.color = Color.white;

            yield return new WaitForSeconds(0.1f);
            this.triangleFound.SetActive(false);
            this.targetSquareImg.color = new Color32(11, 150, 255, 255);

            yield return new WaitForSeconds(0.1f);
            this.triangleFound.SetActive(true);
            this.targetSquareImg.color = Color.white;

            yield return new WaitForSeconds(0.1f);
            this.targetSquareImg.color = new Color32(11, 150, 255, 255);
        }
        #endregion
    }
}

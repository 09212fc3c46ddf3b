/*
 * Shows the meteor countdown monitor. Selecting an item binds the CountdownDisplay to that item's
 * CU_Base, and OnShow and OnHide switch the 3D map mode, the map grid and the white border.
 * UpdateDecompteAnim turns the item's remaining percentage into elapsed progress. For the current
 * attack target it picks one of four zoom stages, colours that stage's trace up to the progress,
 * and paints stages already passed red and stages not yet reached white. For any other item it
 * shows the single numbered trace matching its cible. A blip plays whenever progress grows, and
 * satObject is moved onto the point reached or hidden when there is none.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.Video;
using IFSCL;

namespace IFSCL.Programs.Monitor
{
    public class MonitorMeteor : MonitorScreen<RealMeteore>
    {
        /// <summary>
        /// Name of the zoom stage shown last; each stage compares against it so the zoom sound
        /// plays only when the stage changes.
        /// </summary>
        public string currentZoom = "espace";

        /// <summary>
        /// Progress from the previous UpdateDecompteAnim call; a blip plays when the new progress
        /// is higher than this.
        /// </summary>
        public int lastPointNum = 0;
        public CountdownDisplay CU_Display;
        public Animator animator;
        public TracePoints courseAsteroideEspace;
        public TracePoints courseAsteroideTerre;
        public TracePoints courseAsteroideKadic;
        public TracePoints courseAsteroideFrance;
            /// <summary>
            /// Traces used for items that are not the attack target, one for each cible value from
            /// 1 to 5; only the matching one is made active.
            /// </summary>
            public TracePoints trace01;
            public TracePoints trace02;
            public TracePoints trace03;
            public TracePoints trace04;
            public TracePoints trace05;
        public GameObject satObject;

        public override void OnItemSelected()
        {
            CU_Display.displayEmptyAsDashes = false;
            // The display is set up from the content prefab's logicAction, then removed from the
            // item's CU_Base before being added again.
            CU_Display.Setup(contentPrefab.logicAction);

            selectedItem.CU_Base.RemoveDynamicDisplay(CU_Display);
            selectedItem.CU_Base.AddDynamicDisplay(CU_Display);
        }

        public override void OnShow(bool direct)
        {
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.AttackTarget_Season, true);
            }
            prefabLink.DisplayMapGrid(true);
            prefabLink.DisplayWhiteBorder(true);

            // Restarts the show animation on layer 0 from normalized time 0 every time the screen
            // appears.
            animator.Play("MonitorMeteor_Show", 0, 0);
            if (selectedItem != null)
            {
                CU_Display.displayEmptyAsDashes = false;
                UpdateDecompteAnim();
            }
            else
            {
                // With no item selected, the countdown shows dashes and the satellite marker is
                // hidden.
                CU_Display.displayEmptyAsDashes = true;
                satObject.SetActive(false);

            }
        }

        public override void OnHide()
        {
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.AttackTarget_Season, false);
            }
            CU_Display.displayEmptyAsDashes = true;
            prefabLink.DisplayMapGrid(false);
            prefabLink.DisplayWhiteBorder(false);
        }


        public void UpdateDecompteAnim()
        {
            // Does nothing while the game is paused, so the last drawn state stays on screen.
            if(VarG.modePause) return;

            // pourcent is elapsed progress rather than the amount remaining: a remaining value of
            // 30 gives 70. A remaining value of 0 or less leaves it at 100, and the clamp keeps it
            // within 0 to 100.
            int pourcent = 100;
            if (selectedItem.GetPourcentageRestant() > 0)
                pourcent -= selectedItem.GetPourcentageRestant();

            pourcent = Mathf.Clamp(pourcent, 0, 100);

            Transform currentPoint = null;


            // Attack target stages by progress: 75 to 100 kadic, 50 to 74 france, 25 to 49 terre,
            // 1 to 24 espace. Each active trace is coloured with the progress counted from its own
            // stage start, e.g. 60 gives courseAsteroideFrance.UpdateColors(10). Only the espace
            // stage sets currentPoint, so in the other three stages, and at exactly 0 where no
            // branch matches, the satellite marker ends up hidden.
            if (selectedItem == RealMapItem.attackTarget)
            {
                if (pourcent <= 100 && pourcent >= 75)
                {
                    animator.Play("SatTransitionKadic");

                    if (currentZoom != "kadic") prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.monitorMeteorZoom);

                    currentZoom = "kadic";

                    courseAsteroideKadic.UpdateColors(pourcent - 75);
                    courseAsteroideFrance.SetAllRed();
                    courseAsteroideTerre.SetAllRed();
                    courseAsteroideEspace.SetAllRed();


                }
                else if (pourcent < 75 && pourcent >= 50)
                {
                    animator.Play("SatTransitionFrance");

                    if (currentZoom != "france") prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.monitorMeteorZoom);

                    currentZoom = "france";

                    courseAsteroideKadic.SetAllWhite();
                    courseAsteroideFrance.UpdateColors(pourcent - 50);
                    courseAsteroideTerre.SetAllRed();
                    courseAsteroideEspace.SetAllRed();


                }
                else if (pourcent < 50 && pourcent >= 25)
                {
                    animator.Play("SatTransitionTerre");

                    if (currentZoom != "terre") prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.monitorMeteorZoom);

                    currentZoom = "terre";

                    courseAsteroideKadic.SetAllWhite();
                    courseAsteroideFrance.SetAllWhite();
                    courseAsteroideTerre.UpdateColors(pourcent - 25);
                    courseAsteroideEspace.SetAllRed();

                }
                else if (pourcent < 25 && pourcent > 0)
                {
                    animator.Play("SatTransitionEspace");

                    currentZoom = "espace";

                    currentPoint = courseAsteroideEspace.GetPoint(pourcent);

                    courseAsteroideKadic.SetAllWhite();
                    courseAsteroideFrance.SetAllWhite();
                    courseAsteroideTerre.SetAllWhite();
                    courseAsteroideEspace.UpdateColors(pourcent);
                }

                // For the attack target the espace trace object stays active and all five numbered
                // traces are hidden.
                courseAsteroideEspace.gameObject.SetActive(true);
                trace01.gameObject.SetActive(false);
                trace02.gameObject.SetActive(false);
                trace03.gameObject.SetActive(false);
                trace04.gameObject.SetActive(false);
                trace05.gameObject.SetActive(false);
            }
            else
            {
                // Any other item is always shown at the espace zoom, with the espace course hidden
                // and only the trace matching its cible shown.
                if(Application.isEditor) Debug.Log(selectedItem.identifiant+" is not AttackTarget");

                animator.Play("SatTransitionEspace");

                currentZoom = "espace";


                courseAsteroideEspace.gameObject.SetActive(false);

                trace01.gameObject.SetActive(selectedItem.cible == 1);
                trace02.gameObject.SetActive(selectedItem.cible == 2);
                trace03.gameObject.SetActive(selectedItem.cible == 3);
                trace04.gameObject.SetActive(selectedItem.cible == 4);
                trace05.gameObject.SetActive(selectedItem.cible == 5);

                // Numbered traces are driven with half the progress using integer division:
                // progress 71 gives point and colour index 35. A cible outside 1 to 5 shows no
                // trace and leaves currentPoint null.
                switch (selectedItem.cible)
                {
                    case 1:
                        currentPoint = trace01.GetPoint(pourcent / 2);
                        trace01.UpdateColors(pourcent / 2);
                        break;
                    case 2:
                        currentPoint = trace02.GetPoint(pourcent / 2);
                        trace02.UpdateColors(pourcent / 2);
                        break;
                    case 3:
                        currentPoint = trace03.GetPoint(pourcent / 2);
                        trace03.UpdateColors(pourcent / 2);
                        break;
                    case 4:
                        currentPoint = trace04.GetPoint(pourcent / 2);
                        trace04.UpdateColors(pourcent / 2);
                        break;
                    case 5:
                        currentPoint = trace05.GetPoint(pourcent / 2);
                        trace05.UpdateColors(pourcent / 2);
                        break;
                }

            }


            // The blip sounds only when progress rises; equal or lower progress is silent.
            // lastPointNum is updated every call, including for a newly selected item.
            if (lastPointNum < pourcent)
            {
                prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.monitorMeteorBlip);
            }
            lastPointNum = pourcent;

            // With no point reached, the satellite marker is hidden; otherwise it is placed at
            // that point's world position.
            if (currentPoint == null)
            {
                satObject.SetActive(false);
                return;
            }
            satObject.SetActive(true);

            satObject.transform.position = currentPoint.transform.position;
            

        }

        public override void Raz_FromFenleren()
        {
            // Clears the selected item only; the displays keep their current state.
            selectedItem = null;
        }
    }

}

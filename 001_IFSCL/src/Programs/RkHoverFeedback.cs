/*
 * Runs the hover marker of the replika factory views. Show places and reveals the marker with a
 * looping animation on layer 1, and the two Show* click handlers play a sound and the click
 * animation. Hide clears the plan's info panel, dark layer and paths. Selection state lives in
 * ReplikaFactoryPlan3D and FactoryTargetArray, which Deselect clears before hiding without
 * fallback.
 */
using IFSCL.AbstractWorld;
using TMPro;
using UnityEngine;
using UnityEngine.Playables;

namespace IFSCL.Programs
{
    public class RkHoverFeedback : MonoBehaviour, IFSCL.AbstractWorld.IRkHoverFeedback
    {
        public TextMeshPro txt;
        public EvdevoTools.FaceCam faceCam;
        public Animator animator;

        public bool isPlan;

        public void Init(Camera _faceCam)
        {
            // The marker starts hidden, and its FaceCam is bound to the given camera.
            gameObject.SetActive(false);
            faceCam.camLink = _faceCam;

        }

        public void ShowOnMap(ReplikaFactoryElement _e)
        {
            ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.PlayOneShot(Singleton<BanqueSonore>.Instance.data.comCardChoose);
            animator.Play("rkHoverClick");
        }

        public void ShowOnPlan(ReplikaFactoryElement _e)
        {
            ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip, 1.0f);
            animator.Play("rkHoverClick");
        }

        public void Deselect()
        {
            ReplikaFactoryPlan3D.instance.lastSelectedElement = null;
            FactoryTargetArray.array.selectedButton = null;
            FactoryTargetArray.array.UpdateOutlineDisplay();
            Hide(false);
        }

        public void OnUnlockingDoorsStarted()
        {
            Deselect();
        }

        public void Show(Vector3 _position, string _txt)
        {
            transform.position = _position;
            if (txt)
                txt.text = _txt;
            gameObject.SetActive(true);
            animator.Play("rkHoverShow");
            // The layer 1 loop depends on isPlan, scanning on the plan and moving on the map,
            // while the base layer plays the show animation.
            if (isPlan)
                animator.Play("rkHoverScanningLoop", 1);
            else
                animator.Play("rkHoverMovingLoop", 1);
            Debug.Log("Show RkHoverFeedback");
        }

        public void Hide(bool direct, bool fallBackToPrevious= false)
        {
            // With fallBackToPrevious set and a last hovered element present, that element is
            // reselected on the plan instead. In that case this marker, the info panel and the
            // paths are left as they are.
            if (fallBackToPrevious && ReplikaFactoryPlan3D.instance.lastHovered!=null)
            {
                ReplikaFactoryPlan3D.instance.lastHovered.SelectOnPlan(false);
            }
            else
            {
               
                ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.infoDescriptor.Display(null, direct);
                ReplikaFactoryPlan3D.instance.DisplayDarkLayer(false);
                ReplikaFactoryPlan3D.instance.pathDrawer.HidePaths();
                // The active check stops the log from firing when the marker is already hidden.
                if (gameObject.activeSelf)
                {
                    Debug.Log("Hide RkHoverFeedback");
                    gameObject.SetActive(false);
                }
            }
        }
    }
}

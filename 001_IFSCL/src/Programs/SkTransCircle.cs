/*
 * Runs one embark circle of the skid transfer screen, tied to the sea vehicle named by the
 * GameObject's name without its circle_ prefix. SetLw stores the warrior in lgRef, shows their
 * miniature and mirrors that in the animator's hasLW flag, and the SetAutoLw variants refill it
 * from whoever is set on the linked pod. AnimEmbarquer and AnimDebarquer check the pod before they
 * animate and raise a pod-occupied anomaly when it is taken, while UpdateColor tints the circle
 * from the vehicle's driver and docking state.
 */
using UnityEngine;
using IFSCL.VirtualWorld;
using EvdevoTools;
using UnityEngine.UI;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class SkTransCircle : MonoBehaviour
    {
        [SerializeField] public LyokoGuerrier lgRef;

        public Image lgBody;
        public Animator animator;
        public Color occupiedColor;
        public Color occupiedLineColor;
        public Color disabledColor;
        public Color disabledLineColor;
        public Color enabledColor;
        public Color enabledLineColor;
        public Image circle;
        public Image circleLine;
        public Image crossDisabled;
        /// <summary>
        /// Cached hash of the animator's hasLW parameter, used wherever the flag is read or set.
        /// </summary>
        private static readonly int HasLw = Animator.StringToHash("hasLW");

        void Start()
        {
            SetLw();
        }

        /// <summary>
        /// Refuses when the linked vehicle already has a driver or the guide rules reject the
        /// embark; it then shows the anomaly and replays the occupied animation. Otherwise it
        /// clears hasLW, fires send and drops lgRef, and the miniature is left as it is.
        /// </summary>
        public void AnimEmbarquer()
        {
            if (lgRef != null)
            {
                if (GetLinkedVehicle().seaDriver != null || !LyokoGuideUtilities.CanEmbark(lgRef, true))
                {
                    PrgAnomaly.ExecuteComposite(MSG.GetWord("podOccupied"), OSTarget.darkComputer);
                    animator.Play("EmbarquementCircle_Occupied", -1, 0f);
                    return;
                }
                animator.SetBool(HasLw, false);
                animator.SetTrigger("send");
                lgRef = null;
            }
        }

        /// <summary>
        /// Example: a GameObject named circle_X resolves to the vehicle registered as X.
        /// </summary>
        public SeaVehicle GetLinkedVehicle()
        {
            return (SeaVehicle.GetByName(gameObject.name.Replace("circle_", "")));
        }



        /// <summary>
        /// All four SetAutoLw entry points do the same lookup of the warrior set on the linked pod;
        /// SetLw then rejects that warrior if the vehicle is dematerialized.
        /// </summary>
        public void SetAutoLw_EBQ()
        {
            SetLw(LyokoGuerrierUtils.GetLwSetOnPod(GetLinkedVehicle()));
        }
        public void SetAutoLw_DBQ()
        {
            SetLw(LyokoGuerrierUtils.GetLwSetOnPod(GetLinkedVehicle()));
        }
        public void SetAutoLw_DTL()
        {
            SetLw(LyokoGuerrierUtils.GetLwSetOnPod(GetLinkedVehicle()));
        }
        public void SetAutoLw_TLS()
        {
            SetLw(LyokoGuerrierUtils.GetLwSetOnPod(GetLinkedVehicle()));
        }

        /// <summary>
        /// Does nothing unless a warrior is passed and one is already held. The emptiness check
        /// uses the vehicle of the held lgRef, not of _LG. The passed warrior is shown only if
        /// virtualized and its guide profile has a current pod.
        /// </summary>
        public void AnimDebarquer(LyokoGuerrier _LG = null)
        {
            if (_LG != null && lgRef != null)
            {
                if (!VarG.carthageParam.IsPodEmpty(lgRef.GetCurrentSeaV().nom))
                {
                    PrgAnomaly.ExecuteComposite(MSG.GetWord("podOccupied"), OSTarget.darkComputer);
                    return;
                }

                if (_LG.IsVirt() && _LG.GetGuide().skidPodProfile.HasCurrentPod())
                {
                    SetLw(_LG);
                    animator.Play("EmbarquementCircle_Appear", -1, 0);
                }
                else
                {
                    animator.Play("EmbarquementCircle_Occupied", -1, 0);
                }
            }
        }
        /// <summary>
        /// Only circles whose name contains skidbladnir or navskid are recolored. For navskid the
        /// circle image is hidden and the disabled colours are applied while the vehicle is not
        /// docked.
        /// </summary>
        public void UpdateColor()
        {
            if (name.Contains("skidbladnir"))
            {
                if (VarG.skidbladnir.seaDriver != null)
                {
                    circle.color = occupiedColor;
                    circleLine.color = occupiedLineColor;
                }
                else
                {
                    circle.color = enabledColor;
                    circleLine.color = enabledLineColor;
                }
            }
            if (name.Contains("navskid"))
            {
                if (SeaVehicle.GetByName(gameObject.name.Replace("circle_", "")).IsDocked())
                {
                    circle.enabled = true;
                    if (SeaVehicle.GetByName(gameObject.name.Replace("circle_", "")).seaDriver != null)
                    {
                        circle.color = occupiedColor;
                        circleLine.color = occupiedLineColor;
                    }
                    else
                    {
                        circle.color = enabledColor;
                        circleLine.color = enabledLineColor;
                    }
                }
                else
                {
                    circle.enabled = false;
                    circle.color = disabledColor;
                    circleLine.color = disabledLineColor;
                }
            }
        }



        public void SetLw(LyokoGuerrier _LG = null)
        {
            // A warrior can only be placed on a materialized vehicle; otherwise the call proceeds
            // as if null had been passed and clears the circle.
            if (_LG != null && GetLinkedVehicle().IsMater() == false)
            {
                Debug.Log("cannot set " + _LG.nomTraduit + " on " + GetLinkedVehicle() + " it is dematerialized or already occupied");
                _LG = null;
            }

            lgRef = _LG;
            if (_LG == null)
            {
                DebugLogList.LogSkTrans(name + " setLW to NULL");
                lgBody.gameObject.SetActive(false);
                lgBody.sprite = null;
                lgBody.enabled = false;

                // Animator calls are skipped while it is inactive. If the animator still showed a
                // warrior, the occupied animation replays from the start before hasLW is cleared.
                if (animator.isActiveAndEnabled)
                {
                    if (animator.GetBool(HasLw)) animator.Play("EmbarquementCircle_Occupied", -1, 0f);
                    animator.SetBool(HasLw, false);
                }
            }
            else
            {
                DebugLogList.LogSkTrans(name + " setLW " + _LG.nomTraduit);
                lgBody.gameObject.SetActive(true);
                // The miniature comes from the skid transfer program on the dark computer.
                lgBody.sprite = ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).graph.GetLwCircleMiniature(_LG);
                lgBody.enabled = true;
                if (animator.isActiveAndEnabled)
                {
                    animator.SetBool(HasLw, true);
                }
            }
        }
    }
}

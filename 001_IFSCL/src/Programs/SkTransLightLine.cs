/*
 * Tracks which warrior and pod a skid transfer light line belongs to, and plays the line's embark
 * or disembark animation for that pod. The vehicle comes from the GameObject's name without
 * lightLine_. The SetAutoLw variants fill lgRef and podRef from the matching ready-warrior
 * lookups, and AnimTransfer consumes both.
 */
using UnityEngine;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;


namespace IFSCL.Programs
{
    public class SkTransLightLine : MonoBehaviour
    {
        public string podRef = "";
        public LyokoGuerrier lgRef;
        public Animator animator;

        void Start()
        {
            RAZ();
        }
        private void RAZ()
        {
            SetLw();
        }
        public SeaVehicle GetLinkedVehicle()
        {
            return (SeaVehicle.GetByName(gameObject.name.Replace("lightLine_", "")));
        }


        public void SetAutoLw_EBQ()
        {
            SetLw(LyokoGuerrierUtils.GetLwReadyForEmbarquement(GetLinkedVehicle()), GetLinkedVehicle());
        }
        public void SetAutoLw_DBQ()
        {
            SetLw(LyokoGuerrierUtils.GetLwReadyForDebarquement(GetLinkedVehicle()), GetLinkedVehicle());
        }
        public void SetAutoLw_TSL()
        {
            SetLw(LyokoGuerrierUtils.GetLwReadyForTranslation(GetLinkedVehicle()), GetLinkedVehicle());
        }
        public void SetAutoLw_DTL()
        {
            SetLw(LyokoGuerrierUtils.GetLwReadyForDetranslation(GetLinkedVehicle()), GetLinkedVehicle());
        }

        /// <summary>
        /// podRef holds the vehicle's nom, so _sv must be given whenever _LG is non-null.
        /// </summary>
        public void SetLw(LyokoGuerrier _LG = null, SeaVehicle _sv = null)
        {
            lgRef = _LG;
            if (_LG == null)
            {
                podRef = "";
                return;
            }
            podRef = _sv.nom;
        }
        /// <summary>
        /// In embark mode the warrior must be on a pod, and in disembark mode it must be in the
        /// disembark selection; if that check fails, the line is kept for a later call. In any
        /// other mode no animation plays, but the line is still cleared.
        /// </summary>
        public void AnimTransfer()
        {
            if (lgRef != null)
            {
                if(ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).skidTransMode == SkidTransMode.embarquement)
                {
                    if (!lgRef.GetGuide().skidPodProfile.IsOnAnyPod())
                    {
                        return;
                    }
                } else if (ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).skidTransMode == SkidTransMode.debarquement)
                {
                    if (!ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).dbqSelection.Contains(lgRef))
                    {
                        //Not even selected 
                        return;
                    }
                }


                if (ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).skidTransMode == SkidTransMode.embarquement)
                {
                    // The clip name is the mode prefix plus the pod, so a podRef of X plays
                    // EmbarquementLine_X.
                    animator.Play("EmbarquementLine_" + podRef, -1, 0);
                }
                if (ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.darkComputer, false).skidTransMode == SkidTransMode.debarquement)
                {
                    animator.Play("DebarquementLine_" + podRef, -1, 0);
                }

                podRef = "";
                lgRef = null;
            }
        }
    }
}

/*
 * Shows where the unit guided by the nearest console's active phone call came from, where it is
 * heading and how far along it is. The panel refreshes every frame while it is visible.
 */
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class DestinationInfoPanel : MonoBehaviour
    {
        public Text categoryLocDest;
        public Text location;
        public Text destination;
        public Image jaugeDestination;

        private void Start(){
            // The panel starts hidden, and Update fills it only after it has been made active.
            gameObject.SetActive(false);
        }

        private void Update(){
            // An empty call string means there is no call, so the fields keep their last values.
            if (isActiveAndEnabled && ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetClosestOs()).appel != "") {

                RealGuide realGuide = ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetClosestOs()).appelLG.realGuide;

                // "???" is shown when the unit has no objective, or has not yet reached any
                // objective.
                if(realGuide.realUnit.objectif != null) {
                    destination.text = realGuide.realUnit.objectif.nomTraduit;
                } else {
                    destination.text = "???";
                }

                if(realGuide.realUnit.objectifLastReached != null) {
                    location.text = realGuide.realUnit.objectifLastReached.nomTraduit;
                } else {
                    location.text = "???";
                }
                // The percentage is scaled to the 0–1 fill range, so 40 gives a fill of 0.4.
                jaugeDestination.fillAmount = realGuide.distancePercentageFromObjective / 100f;
            }
        }
    }
}

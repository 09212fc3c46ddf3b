/*
 * Monitor screen for fighter aircraft whose only behaviour is switching the 3D map's
 * FighterAircraft monitor mode on when shown and off when hidden, in play mode only.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs.Monitor
{

    public class MonitorFighterAircraft : MonitorScreen<RealFighterAircraft>
    {

        public override void OnShow(bool direct)
        {
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.FighterAircraft, true);
            }
        }

        public override void OnHide()
        {
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.FighterAircraft, false);
            }
        }

    }



}

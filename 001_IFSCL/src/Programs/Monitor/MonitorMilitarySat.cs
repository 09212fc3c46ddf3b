/*
 * Monitor screen for RealSatellite items, with the base MonitorScreen behaviour unchanged.
 */
using IFSCL.RealWorld;
using UnityEngine;
using IFSCL;

namespace IFSCL.Programs.Monitor
{
    public class MonitorMilitarySat : MonitorScreen<RealSatellite>
    {
    }
}

/*
 * Monitor screen for RealGravityCenter items, with the base MonitorScreen behaviour unchanged.
 */
using IFSCL.RealWorld;
using UnityEngine;
using IFSCL;
using IFSCL.UI;

namespace IFSCL.Programs.Monitor
{
    public class MonitorGravityCenter : MonitorScreen<RealGravityCenter>
    { 
    }

}

/*
 * Monitor screen for RealSismicCenter items, adding nothing to the generic base.
 */
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs.Monitor {
public class MonitorSismicCenter : MonitorScreen<RealSismicCenter> {
}
}

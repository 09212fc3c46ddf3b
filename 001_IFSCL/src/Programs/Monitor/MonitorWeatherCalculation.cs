/*
 * Monitor screen for RealWeatherCalculation items, relying entirely on the generic base's
 * selection handling.
 */
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ShortcutExtensions = UnityEngine.ShortcutExtensions;

namespace IFSCL.Programs.Monitor {
public class MonitorWeatherCalculation : MonitorScreen<RealWeatherCalculation> {
}
}

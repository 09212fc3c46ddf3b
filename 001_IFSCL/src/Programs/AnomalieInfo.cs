/*
 * Declares the AnomalieInfo enum with two values: None, then TimeLeft.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using TMPro;

namespace IFSCL.Programs {
public enum AnomalieInfo { None, TimeLeft, }
}

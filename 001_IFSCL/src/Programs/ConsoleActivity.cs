/*
 * Declares activity kinds and states, where notStarted shares idle's underlying value of zero.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace IFSCL.Programs {
public enum ActivityKind { research, procedure }
public enum ActivityState { idle, notStarted = idle, running, completed, interrupted }
}

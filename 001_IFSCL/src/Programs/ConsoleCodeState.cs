/*
 * Declares console code states, where inactive is an alias of stopped, so the two compare equal.
 */
using DG.Tweening;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Extensions = UnityEngine.Extensions;
using ShortcutExtensions = UnityEngine.ShortcutExtensions;

namespace IFSCL.Programs {
public enum ConsoleCodeState { stopped, inactive = stopped, initialized, confirmed }
}

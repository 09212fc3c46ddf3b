/*
 * Declares three compiler states: waiting to start, compiling, then result.
 */
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

namespace IFSCL.Programs {
public enum CompilerState { waitCompileStart, compiling, result }
}

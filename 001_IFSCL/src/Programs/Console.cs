/*
 * Declares two console configuration enums: ConfigConsoleType lists eight kinds starting with
 * none, and ConfigConsole lists five modes starting with NONE.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using TMPro;
using TextListManager = IFSCL.UI.TextListManager;

namespace IFSCL.Programs {
public enum ConfigConsoleType { none, fenleren, lyoko, garageSkid, skidbladnir, megapod, build, mcodeStruct }

public enum ConfigConsole { NONE, PROGRAMMING, ANALYSIS, DEBUGGING, EXECUTION_PARAMS }
}

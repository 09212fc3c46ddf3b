// Stand-in for the engine namespaces and store assets that the game imports (using lines) but takes no name from: each namespace holds one of its real names, empty, so that the import resolves as it does with the real packages.
namespace Cinemachine { public class CinemachineVirtualCamera : UnityEngine.MonoBehaviour { } }
namespace MyBox { public static class MyCollections { } }
namespace Pathfinding.RVO { public class RVOController : UnityEngine.MonoBehaviour { } }
namespace PathCreation.Examples { public class PathFollower : UnityEngine.MonoBehaviour { } }
namespace RTLTMPro { public class RTLTextMeshPro : TMPro.TextMeshProUGUI { } }
namespace Reaktion { public class Reaktor : UnityEngine.MonoBehaviour { } }
namespace UnityStandardAssets.ImageEffects { public class PostEffectsBase : UnityEngine.MonoBehaviour { } }
namespace UnityEngine.Assertions { public static class Assert { } }
namespace UnityEngine.Assertions.Must { public static class MustExtensions { } }
namespace UnityEngine.LowLevel { public struct PlayerLoopSystem { } }
namespace UnityEngine.PlayerLoop { public struct Initialization { } }
namespace Unity.VisualScripting { public class ScriptMachine : UnityEngine.MonoBehaviour { } }
namespace Sirenix.Utilities { public static class LinqExtensions { } }
namespace DG.Tweening.Core.Enums { public enum SafeModeLogBehaviour { None, Info, Warning, Error } }
namespace DG.Tweening.Plugins.Options { public struct FloatOptions { } }

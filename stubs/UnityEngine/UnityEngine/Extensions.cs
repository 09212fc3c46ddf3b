// Stand-in for the engine-side extension holders that the game names through aliases (using X = UnityEngine.Extensions / ShortcutExtensions); the game calls nothing on them.
namespace UnityEngine
{
    public static class Extensions { }
    public static class ShortcutExtensions { }
}

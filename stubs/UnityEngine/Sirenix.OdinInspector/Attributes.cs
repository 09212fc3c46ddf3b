// Stand-in for the Odin Inspector asset: its inspector attributes (nothing reads them here) and its serialized component base.
using System;
using UnityEngine;

namespace Sirenix.OdinInspector
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class FoldoutGroupAttribute : Attribute
    {
        public FoldoutGroupAttribute(string groupName, float order = 0f) { GroupName = groupName; }
        public string GroupName { get; }
    }
    [AttributeUsage(AttributeTargets.All)] public sealed class RequiredAttribute : Attribute { }

    /// <summary>A MonoBehaviour whose fields Odin serializes (the stand-in treats them as the engine's).</summary>
    public abstract class SerializedMonoBehaviour : MonoBehaviour { }
}

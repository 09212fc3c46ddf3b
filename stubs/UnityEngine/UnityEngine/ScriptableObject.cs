// Stand-in for the engine's ScriptableObject: a data asset created in code; Awake and OnEnable run on creation, as the engine does.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            foreach (string message in new[] { "Awake", "OnEnable" })
                for (Type t = type; t != null && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                    if (m == null) continue;
                    m.Invoke(so, null);
                    break;
                }
            return so;
        }
    }
}

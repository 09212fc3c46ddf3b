// Stand-in for the engine's prefab and scene assets: blank placeholder objects, with the wiring a prefab or scene would have held.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Stand-in only. There are no asset files: a prefab, a loaded asset or a scene object is a blank
    /// placeholder. A placeholder object carries the component its name names (found by name in the
    /// loaded assemblies), and its serialized fields that a prefab or scene would have wired (engine
    /// components, GameObjects, sprites, clips, materials, ... left null) get blank objects: a new child
    /// object carrying the component for each component or GameObject field (a prefab placeholder, out of the scene,
    /// for a field named as a prefab), a blank asset for the others;
    /// null lists, arrays and strings become empty, as the engine's deserialization leaves them.
    /// </summary>
    public static class Placeholders
    {
        const int MaxDepth = 3;
        static readonly Dictionary<string, Type> componentsByName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        static int loadedAssemblies = -1;
        /// <summary>The concrete component put in for an abstract field type, where the first one by name is not the usual one.</summary>
        static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>
        {
            [typeof(TMPro.TMP_Text)] = typeof(TMPro.TextMeshProUGUI), [typeof(Playables.PlayableAsset)] = typeof(Timeline.TimelineAsset),
        };

        /// <summary>The component type of that name in the loaded assemblies, or null.</summary>
        public static Type ComponentNamed(string name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length != loadedAssemblies)
            {
                loadedAssemblies = assemblies.Length;
                foreach (Assembly a in assemblies)
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types)
                        if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && !componentsByName.ContainsKey(t.Name))
                            componentsByName[t.Name] = t;
                }
            }
            return name != null && componentsByName.TryGetValue(name, out Type type) ? type : null;
        }

        /// <summary>The asset an address names: the sub-asset in brackets, else the last path part less its extension.</summary>
        public static string AssetName(string key)
        {
            if (string.IsNullOrEmpty(key)) return "";
            int open = key.LastIndexOf('['), close = key.LastIndexOf(']');
            if (open >= 0 && close > open) return key.Substring(open + 1, close - open - 1);
            string n = key.Split('/', '\\').Last();
            int dot = n.LastIndexOf('.');
            return dot > 0 ? n.Substring(0, dot) : n;
        }

        /// <summary>The component that an asset key or a field name names: its asset name, then that name less a 'Prefab'/'GO'/'Obj' ending.</summary>
        public static Type ComponentNamedBy(string keyOrField)
        {
            if (string.IsNullOrEmpty(keyOrField)) return null;
            string n = AssetName(keyOrField);
            foreach (string candidate in new[] { n, Strip(n, "Prefab"), Strip(n, "_prefab"), Strip(n, "GO"), Strip(n, "Obj") })
            {
                Type t = ComponentNamed(candidate);
                if (t != null) return t;
            }
            return null;
        }
        static string Strip(string n, string end) => n.Length > end.Length && n.EndsWith(end, StringComparison.OrdinalIgnoreCase) ? n.Substring(0, n.Length - end.Length) : null;

        /// <summary>A prefab placeholder: an object out of the scene (not awake) carrying <paramref name="components"/>, wired.</summary>
        public static GameObject CreatePrefab(string name, params Type[] components) => CreatePrefab(name, 0, components);
        static GameObject CreatePrefab(string name, int depth, params Type[] components)
        {
            GameObject go = GameObject.CreateAsset(name);
            foreach (Type t in components.Where(t => t != null)) go.AddComponent(t);
            Wire(go, depth);
            return go;
        }

        /// <summary>A scene object: created inactive, given its components, wired, then activated (Awake and OnEnable run on a wired object).</summary>
        public static GameObject CreateInScene(string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            foreach (Type t in components.Where(t => t != null)) go.AddComponent(t);
            Wire(go);
            go.SetActive(true);
            return go;
        }

        /// <summary>A blank asset of an engine asset type (Sprite, AudioClip, Material, ...) or a prefab placeholder for GameObject and components.</summary>
        public static Object Blank(Type type, string name) => Blank(type, name, 0);
        static Object Blank(Type type, string name, int depth)
        {
            if (type == typeof(GameObject)) return CreatePrefab(name, depth, ComponentNamedBy(name));
            if (typeof(Component).IsAssignableFrom(type))
            {
                Type t = Concrete(type);
                return t == null ? null : CreatePrefab(name, depth, t).GetComponent(t);
            }
            type = Concrete(type);
            if (type == null || !typeof(Object).IsAssignableFrom(type)) return null;
            Object asset = type == typeof(Material) ? new Material((Shader)null)
                : typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Activator.CreateInstance(type, true);
            asset.name = name ?? "";
            return asset;
        }

        static Type Concrete(Type type)
        {
            if (concrete.TryGetValue(type, out Type c)) return c;
            if (!type.IsAbstract && !type.IsInterface) return type;
            return type.Assembly.GetTypes().Where(t => type.IsAssignableFrom(t) && !t.IsAbstract).OrderBy(t => t.Name).FirstOrDefault();
        }

        /// <summary>Fills the wiring of every component on the object and its children (see the class remarks).</summary>
        public static void Wire(GameObject go) => Wire(go, 0);

        static void Wire(GameObject go, int depth)
        {
            foreach (GameObject g in go.SelfAndDescendants().ToList())
                foreach (Component c in g.components.ToList())
                    if (!(c is Transform)) WireFields(c, g, depth, 0);
        }

        static void WireFields(object target, GameObject owner, int depth, int nesting)
        {
            foreach (FieldInfo f in WiredFields(target.GetType()))
            {
                if (f.GetValue(target) != null) continue;
                object value = BlankFor(f.FieldType, f.Name, owner, depth, nesting);
                if (value != null) f.SetValue(target, value);
            }
        }

        static readonly Dictionary<Type, FieldInfo[]> wiredFields = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] WiredFields(Type type)
        {
            if (wiredFields.TryGetValue(type, out FieldInfo[] fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Component); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(IsWired));
            return wiredFields[type] = list.ToArray();
        }

        static bool IsWired(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || f.IsDefined(typeof(HideInInspector), true)) return false;
            if (typeof(Delegate).IsAssignableFrom(f.FieldType) || f.FieldType.IsInterface) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true) || f.GetCustomAttributes(true).Any(a => a.GetType().Name == "OdinSerializeAttribute");
        }

        static object BlankFor(Type type, string name, GameObject owner, int depth, int nesting)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            if (type == typeof(GameObject) || type == typeof(Transform) || type == typeof(RectTransform) || IsEngineComponent(type))
            {
                if (depth >= MaxDepth) return null;
                if (name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0 && !typeof(Transform).IsAssignableFrom(type)) return Blank(type, name, depth + 1);
                Type component = type == typeof(GameObject) ? ComponentNamedBy(name) : Concrete(type);
                var child = new GameObject(name, owner.transform is RectTransform);
                child.transform.SetParent(owner.transform, false);
                if (type == typeof(RectTransform)) child.AddComponent<RectTransform>();
                if (component != null && !typeof(Transform).IsAssignableFrom(component)) child.AddComponent(component);
                Wire(child, depth + 1);
                return type == typeof(GameObject) ? child : typeof(Transform).IsAssignableFrom(type) ? child.transform : (object)child.GetComponent(type);
            }
            if (typeof(Object).IsAssignableFrom(type))
                return type.Assembly == typeof(Object).Assembly && !typeof(Component).IsAssignableFrom(type) ? Blank(type, name) : null;
            if (nesting < 2 && type.IsClass && type.IsSerializable && !typeof(IEnumerable).IsAssignableFrom(type)
                && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object value = Activator.CreateInstance(type, true);
                WireFields(value, owner, depth, nesting + 1);
                return value;
            }
            return null;
        }

        static bool IsEngineComponent(Type type) => typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(Component).Assembly;
    }
}

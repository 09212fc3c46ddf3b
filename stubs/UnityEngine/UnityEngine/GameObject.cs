// Stand-in for the engine's GameObject: the scene's object tree, its components and their activation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool dontDestroyOnLoad;
        internal bool inScene;
        /// <summary>A prefab or loaded asset: not in the scene, its components not awake.</summary>
        internal bool isAsset;
        public Transform transform { get; private set; }
        /// <summary>
        /// Any string is accepted here; Unity throws when the tag is not defined in the tag
        /// manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public GameObject gameObject => this;
        public bool isStatic { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.Bind(this);
            components.Add(transform);
            roots.Add(this);
            inScene = true;
        }

        void UseRectTransform()
        {
            var rect = new RectTransform();
            rect.Bind(this);
            rect.CopyLocalFrom(transform);
            transform.HandOver(rect);
            components[components.IndexOf(transform)] = rect;
            transform = rect;
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in roots.ToList())
                foreach (GameObject go in root.SelfAndDescendants()) yield return go;
        }
        internal static List<GameObject> Roots => roots;
        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (Transform child in transform.children.ToList())
                foreach (GameObject go in child.gameObject.SelfAndDescendants()) yield return go;
        }

        public bool activeSelf => activeSelfField;
        /// <summary>
        /// A destroyed object reads false here; Unity throws MissingReferenceException when a
        /// property of a destroyed object is read.
        /// </summary>
        public bool activeInHierarchy => !destroyed && activeSelfField && (transform.parent == null ? !isAsset : transform.parent.gameObject.activeInHierarchy);

        internal static GameObject CreateAsset(string name)
        {
            var go = new GameObject(name) { isAsset = true, inScene = false };
            roots.Remove(go);
            return go;
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool wasActive = activeInHierarchy;
            activeSelfField = value;
            if (!wasActive && activeInHierarchy) ActivateTree();
            else if (wasActive && !activeInHierarchy) DeactivateTree();
        }

        internal void ActivateTree()
        {
            if (!activeInHierarchy) return;
            foreach (GameObject go in SelfAndDescendants().Where(g => g.activeInHierarchy).ToList())
                foreach (Component c in go.components.ToList())
                    if (c is Behaviour b) b.OnObjectActivated();
        }
        internal void DeactivateTree()
        {
            foreach (GameObject go in SelfAndDescendants().ToList())
                foreach (Component c in go.components.ToList())
                    if (c is Behaviour b) b.OnObjectDeactivated();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            Component c = AttachUninitialised(componentType);
            if (c is Behaviour b && activeInHierarchy) b.OnObjectActivated();
            return c;
        }
        internal Component AttachUninitialised(Type componentType)
        {
            if (componentType == typeof(Transform)) return transform;
            if (componentType == typeof(RectTransform))
            {
                if (!(transform is RectTransform)) UseRectTransform();
                return transform;
            }
            foreach (Type required in RequireComponent.Of(componentType))
                if (GetComponent(required) == null) AddComponent(required);
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.Bind(this);
            components.Add(c);
            return c;
        }
        internal void RemoveComponent(Component c) => components.Remove(c);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
        public Component[] GetComponents(Type type) => components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        /// <summary>The object itself is searched first whatever its state (as the engine does), then its active children (all with includeInactive).</summary>
        public Component GetComponentInChildren(Type type, bool includeInactive)
            => GetComponent(type) ?? GetComponentsInChildren(type, includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            if (!includeInactive && !activeInHierarchy) return new Component[0];
            var found = new List<Component>(GetComponents(type));
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren(type, includeInactive));
            return found.ToArray();
        }
        public T GetComponentInParent<T>() => GetComponentInParent<T>(false);
        public T GetComponentInParent<T>(bool includeInactive) => (T)(object)GetComponentInParent(typeof(T), includeInactive);
        public Component GetComponentInParent(Type type, bool includeInactive = false)
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                {
                    Component c = t.gameObject.GetComponent(type);
                    if (c != null) return c;
                }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            for (Transform t = transform; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy) found.AddRange(t.gameObject.GetComponents<T>());
            return found.ToArray();
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToList())
                if (c is MonoBehaviour mb) received |= EngineLoop.CallMessage(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
        }

        /// <summary>Finds an active object by name, or by path with '/' separators.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split('/');
                foreach (GameObject root in roots.ToList())
                {
                    if (root.name != parts[0] || !root.activeInHierarchy) continue;
                    Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        /// <summary>
        /// A tag that is not defined simply finds nothing in this stub; Unity throws for an
        /// undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => AllObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject[] FindGameObjectsWithTag(string tag) => AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) DeactivateTree();
            foreach (GameObject go in SelfAndDescendants().Reverse().ToList())
            {
                foreach (Component c in go.components.ToList())
                {
                    if (c is MonoBehaviour mb && mb.awoken) EngineLoop.CallMessage(mb, "OnDestroy", null);
                    c.destroyed = true;
                }
                go.destroyed = true;
            }
            transform.AttachTo(null);
            roots.Remove(this);
            inScene = false;
        }

        /// <summary>Stand-in only: removes every object of the scene (a scene load, or a fresh test).</summary>
        internal static void ClearScene(bool keepDontDestroyOnLoad)
        {
            foreach (GameObject root in roots.ToList())
                if (!(keepDontDestroyOnLoad && root.dontDestroyOnLoad)) root.DestroyNow();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
        internal static IEnumerable<Type> Of(Type t)
        {
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (req != null) yield return req;
        }
    }
}

// Stand-in for the engine's Component, Behaviour and MonoBehaviour: lookups, enabling, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectField;
        internal void Bind(GameObject go) => gameObjectField = go;

        public GameObject gameObject => gameObjectField;
        public Transform transform => gameObjectField?.transform;
        public override string name { get => gameObjectField?.name ?? ""; set { if (gameObjectField != null) gameObjectField.name = value; } }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public void GetComponents<T>(List<T> results) => gameObject.GetComponents(results);
        public Component[] GetComponents(Type type) => gameObject.GetComponents(type);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type type) => gameObject.GetComponentInChildren(type);
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) => gameObject.GetComponentsInChildren(includeInactive, results);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
        public T GetComponentInParent<T>(bool includeInactive) => gameObject.GetComponentInParent<T>(includeInactive);
        public T[] GetComponentsInParent<T>(bool includeInactive = false) => gameObject.GetComponentsInParent<T>(includeInactive);
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(methodName, value, options);

        internal override void DestroyNow()
        {
            // In this stub, destroying the Transform destroys its whole game object. Unity refuses
            // to destroy a Transform and logs an error instead.
            if (destroyed || this is Transform) { if (this is Transform) gameObject.DestroyNow(); return; }
            if (this is Behaviour b && b.isActiveAndEnabled) b.CallDisable();
            if (this is MonoBehaviour mb && mb.awoken) EngineLoop.CallMessage(mb, "OnDestroy", null);
            destroyed = true;
            gameObject?.RemoveComponent(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool awoken;
        internal bool onEnableCalled;

        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (gameObject == null || !gameObject.activeInHierarchy) return;
                if (value) OnObjectActivated(); else CallDisable();
            }
        }
        public bool isActiveAndEnabled => enabledField && gameObject != null && gameObject.activeInHierarchy;

        /// <summary>Stand-in only: an engine component's own per-frame work (see EngineLoop.AddTicker).</summary>
        internal virtual void Tick() { }

        internal void OnObjectActivated()
        {
            if (destroyed) return;
            EngineLoop.UseMainThreadContext();
            if (!awoken)
            {
                awoken = true;
                if (this is MonoBehaviour mb) EngineLoop.CallMessage(mb, "Awake", null);
            }
            if (enabledField && !onEnableCalled && gameObject.activeInHierarchy && !destroyed)
            {
                onEnableCalled = true;
                if (this is MonoBehaviour mb) { EngineLoop.Register(mb); EngineLoop.CallMessage(mb, "OnEnable", null); }
            }
        }
        internal void OnObjectDeactivated()
        {
            if (this is MonoBehaviour mb) mb.StopAllCoroutines();
            CallDisable();
        }
        internal void CallDisable()
        {
            if (!onEnableCalled) return;
            onEnableCalled = false;
            if (this is MonoBehaviour mb) EngineLoop.CallMessage(mb, "OnDisable", null);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal long registration;
        internal Action updateCall, lateUpdateCall;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<EngineLoop.Invocation> invokes = new List<EngineLoop.Invocation>();
        public bool useGUILayout { get; set; } = true;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            coroutines.Add(c);
            EngineLoop.MarkBusy(this);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var routine = (IEnumerator)EngineLoop.Call(this, methodName, value);
            return routine == null ? null : StartCoroutine(routine);
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.Stop(); coroutines.Remove(routine); } }
        public void StopCoroutine(IEnumerator routine) { coroutines.FindAll(c => c.Root == routine).ForEach(StopCoroutine); }
        /// <summary>
        /// Stops every running coroutine of that method, including ones started from an
        /// IEnumerator. Unity stops only those started through the string overload.
        /// </summary>
        public void StopCoroutine(string methodName) { coroutines.FindAll(c => c.MethodName == methodName).ForEach(StopCoroutine); }
        public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToArray()) c.Stop(); coroutines.Clear(); }

        public void Invoke(string methodName, float time) { invokes.Add(new EngineLoop.Invocation(methodName, Time.time + time, -1f)); EngineLoop.MarkBusy(this); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new EngineLoop.Invocation(methodName, Time.time + time, repeatRate)); EngineLoop.MarkBusy(this); }
        public void CancelInvoke() => invokes.Clear();
        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.Method == methodName);
        public bool IsInvoking() => invokes.Count > 0;
        public bool IsInvoking(string methodName) => invokes.Exists(i => i.Method == methodName);
    }
}

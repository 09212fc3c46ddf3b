// Stand-in for the engine's UnityEvent and UnityAction: events keep the listeners their asset holds and those added, and call them in that order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized] protected readonly List<Delegate> listeners = new List<Delegate>();
        /// <summary>A listener the asset holds (an object and its method's name, called without arguments): copied with the object, pointing at the copy's own target.</summary>
        [Serializable] class PersistentCall { public Object target; public string method; }
        [SerializeField] List<PersistentCall> persistentCalls = new List<PersistentCall>();
        public void RemoveAllListeners() => listeners.Clear();
        /// <summary>Stand-in only: sets a listener on the asset, as the editor saves it.</summary>
        protected void AddPersistent(Delegate call) => persistentCalls.Add(new PersistentCall { target = (Object)call.Target, method = call.Method.Name });
        /// <summary>Calls the asset's listeners, then each listener added; a listener that throws is logged and the others still run, as the engine does.</summary>
        protected void Raise(params object[] args)
        {
            foreach (PersistentCall p in persistentCalls.ToArray())
            {
                try { p.target.GetType().GetMethod(p.method, Type.EmptyTypes).Invoke(p.target, null); }
                catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            }
            foreach (Delegate d in listeners.ToArray())
            {
                try { d.DynamicInvoke(args); }
                catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void AddPersistentListener(UnityAction call) => AddPersistent(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void Invoke() => Raise();
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveListener(UnityAction<T0> call) => listeners.Remove(call);
        public void Invoke(T0 arg0) => Raise(arg0);
    }
}

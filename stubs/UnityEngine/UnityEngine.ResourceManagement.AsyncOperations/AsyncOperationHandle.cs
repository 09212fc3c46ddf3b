// Stand-in for the Addressables operation handle: it completes on a later frame with its result, runs its Completed callbacks and completes its Task.
using System;
using System.Threading.Tasks;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public enum AsyncOperationStatus { None, Succeeded, Failed }

    internal sealed class AsyncOperation<TObject>
    {
        internal readonly TaskCompletionSource<TObject> task = new TaskCompletionSource<TObject>();
        internal Action<AsyncOperationHandle<TObject>> completed;
        internal AsyncOperationStatus status;
        internal TObject result;
        internal bool released;

        internal void Complete(TObject value, bool succeeded)
        {
            result = value;
            status = succeeded ? AsyncOperationStatus.Succeeded : AsyncOperationStatus.Failed;
            Action<AsyncOperationHandle<TObject>> callbacks = completed;
            completed = null;
            try { callbacks?.Invoke(new AsyncOperationHandle<TObject>(this)); }
            catch (Exception e) { Debug.LogException(e); }
            task.TrySetResult(value);
        }
    }

    public struct AsyncOperationHandle<TObject>
    {
        readonly AsyncOperation<TObject> op;
        internal AsyncOperationHandle(AsyncOperation<TObject> op) { this.op = op; }
        internal AsyncOperation<TObject> Operation => op;

        public bool IsValid() => op != null && !op.released;
        public bool IsDone => op != null && op.status != AsyncOperationStatus.None;
        /// <summary>
        /// With no operation this gives None, and Result gives the type's default, where
        /// Addressables throws on an invalid handle.
        /// </summary>
        public AsyncOperationStatus Status => op?.status ?? AsyncOperationStatus.None;
        public TObject Result => op == null ? default : op.result;
        public Task<TObject> Task => op.task.Task;
        /// <summary>Called when the operation completes; at once when it already has.</summary>
        public event Action<AsyncOperationHandle<TObject>> Completed
        {
            add { if (IsDone) value(this); else op.completed += value; }
            remove { if (op != null) op.completed -= value; }
        }
    }
}

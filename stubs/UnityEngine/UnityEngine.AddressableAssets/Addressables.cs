// Stand-in for the Addressables asset system: a load completes on the next frame with a blank placeholder asset (a prefab carrying the component its key names), the same asset for the same key.
using System;
using System.Collections.Generic;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        static readonly List<Action> dueNextFrame = new List<Action>();
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        /// <summary>Stand-in only: the component a key's placeholder prefab carries where the key does not name one (the project's catalog, filled by the Player).</summary>
        public static readonly Dictionary<string, Type> keyComponents = new Dictionary<string, Type>();

        static Addressables() => EngineLoop.BeforeUpdate += () =>
        {
            Action[] due = dueNextFrame.ToArray();
            dueNextFrame.Clear();
            foreach (Action a in due) a();
        };

        /// <summary>A GameObject key gives a prefab placeholder carrying the component the key (or <see cref="keyComponents"/>) names; a component type gives that component on one; another asset type, a blank asset named after the key.</summary>
        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(object key)
        {
            var op = new AsyncOperation<TObject>();
            string name = key?.ToString() ?? "";
            dueNextFrame.Add(() =>
            {
                if (!loaded.TryGetValue((name, typeof(TObject)), out Object asset) || !asset)
                {
                    if (typeof(TObject) == typeof(GameObject))
                        asset = Placeholders.CreatePrefab(Placeholders.AssetName(name), keyComponents.TryGetValue(name, out Type listed) ? listed : Placeholders.ComponentNamedBy(name));
                    else asset = Placeholders.Blank(typeof(TObject), Placeholders.AssetName(name));
                    loaded[(name, typeof(TObject))] = asset;
                }
                op.Complete(asset is TObject result ? result : default, asset is TObject);
            });
            return new AsyncOperationHandle<TObject>(op);
        }

        /// <summary>The handle is no longer valid; the placeholder asset stays, shared by later loads of the key.</summary>
        public static void Release<TObject>(AsyncOperationHandle<TObject> handle)
        {
            if (handle.Operation != null) handle.Operation.released = true;
        }
    }
}

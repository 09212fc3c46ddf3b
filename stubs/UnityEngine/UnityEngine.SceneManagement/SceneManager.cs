// Stand-in for the engine's scene manager: there are no scene files, so a load by name empties the scene (unless additive) and calls the set-up the Player gives for that name, then raises sceneLoaded; loads happen at the start of the next frame, as the engine's do.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static class SceneManager
    {
        static readonly List<Action> pending = new List<Action>();
        static Scene active = new Scene("");
        /// <summary>Stand-in only: builds the objects of the named scene (the Player sets it; there are no scene files).</summary>
        public static Action<string, LoadSceneMode> sceneSetUp;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        static SceneManager() => EngineLoop.BeforeUpdate += () =>
        {
            Action[] due = pending.ToArray();
            pending.Clear();
            foreach (Action a in due) a();
        };

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName, mode);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            var op = new AsyncOperation();
            pending.Add(() =>
            {
                var scene = new Scene(sceneName);
                if (mode == LoadSceneMode.Single)
                {
                    GameObject.ClearScene(true);
                    Time.LevelLoaded();
                    active = scene;
                }
                sceneSetUp?.Invoke(sceneName, mode);
                op.Complete();
                sceneLoaded?.Invoke(scene, mode);
            });
            return op;
        }
    }
}

using System;
using UnityEngine.SceneManagement;

namespace IFSCL
{
	/// <summary>
	/// Loads and unloads the additive scenes of the game.
	/// </summary>
	public static class SceneLoadManager
	{
		public static void LoadAddressableScene(string _sceneLink, LoadSceneMode _mode, Action _onLoaded = null) => throw new NotImplementedException("SceneLoadManager.LoadAddressableScene");
		public static void UnloadSceneLink(AdditiveWorld _world) => throw new NotImplementedException("SceneLoadManager.UnloadSceneLink");
	}
}

using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace IFSCL
{
	/// <summary>
	/// Loads and unloads the additive scenes of the game.
	/// </summary>
	public static class SceneLoadManager
	{
		static readonly HashSet<string> loadedLinks = new HashSet<string>();

		/// <summary>
		/// The callback runs once the scene is loaded.
		/// </summary>
		public static void LoadAddressableScene(string _sceneLink, LoadSceneMode _mode, Action _onLoaded = null)
		{
			loadedLinks.Add(_sceneLink);
			SceneManager.LoadSceneAsync(_sceneLink, _mode).completed += _ => _onLoaded?.Invoke();
		}

		public static void UnloadSceneLink(AdditiveWorld _world)
		{
			loadedLinks.Remove(_world.ToString());
		}
	}
}

using System;
using System.IO;
using UnityEngine;

namespace IFSCL.Programs
{
	public static class SaveFolderUtilities
	{
		/// <summary>
		/// The folder of a saved game: story or free game, auto-save or the player's own.
		/// </summary>
		public static string GetSavedGameFolder(bool isStory, bool isAutoSave)
		{
			return Path.Combine(Application.persistentDataPath, "saves", isStory ? "story" : "free", isAutoSave ? "auto" : "manual");
		}
	}
}

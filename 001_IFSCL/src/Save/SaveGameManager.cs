using System;

namespace IFSCL.Save
{
	/// <summary>
	/// Saves and loads the games, the settings and the profile.
	/// </summary>
	public static class SaveGameManager
	{
		public static bool isLoadingSavedGameData;

		public static void DoAutoSave() => throw new NotImplementedException("SaveGameManager.DoAutoSave");
		public static void SaveSettingsAndProfile(bool _withNotification) => throw new NotImplementedException("SaveGameManager.SaveSettingsAndProfile");
	}
}

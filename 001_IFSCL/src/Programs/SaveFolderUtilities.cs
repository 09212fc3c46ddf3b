using System;

namespace IFSCL.Programs
{
	public static class SaveFolderUtilities
	{
		public static string GetSavedGameFolder(bool isStory, bool isAutoSave)
		{
			throw new NotImplementedException("SaveFolderUtilities.GetSavedGameFolder");
		}
	}
}

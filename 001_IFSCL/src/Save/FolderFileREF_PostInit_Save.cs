namespace IFSCL.Save
{
	/// <summary>
	/// Saved form of a desktop file created during the game.
	/// </summary>
	public class FolderFileREF_PostInit_Save
	{
		public FolderFileREF fileREF;

		public FolderFileREF_PostInit_Save(FolderFileREF _fileREF)
		{
			fileREF = _fileREF;
		}
	}
}

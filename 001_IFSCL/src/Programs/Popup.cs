using IFSCL.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// The desk popups' reactions to game events.
	/// </summary>
	public static class Popup
	{
		/// <summary>
		/// After a return to the past, no popup of the time left behind stays on screen.
		/// </summary>
		public static void OnFenlerenWhiteScreenEnd()
		{
			while (PopupManager.IsTherePopupActivated()) PopupManager.Close();
		}
	}
}

using System;

namespace IFSCL.UI
{
	/// <summary>
	/// The popups of the game.
	/// </summary>
	public static class PopupManager
	{
		public static void DisplayFutureOnlyPopup(TypePopup _type = TypePopup.FutureFeature) => throw new NotImplementedException("PopupManager.DisplayFutureOnlyPopup");
		public static void DisplayImpossible(TypePopup _type, string _text = "") => throw new NotImplementedException("PopupManager.DisplayImpossible");
		public static void DisplayWarning(TypePopup _type, string _text) => throw new NotImplementedException("PopupManager.DisplayWarning");
		public static bool IsTherePopupActivated() => throw new NotImplementedException("PopupManager.IsTherePopupActivated");
		public static bool IsTherePopupAnimating() => throw new NotImplementedException("PopupManager.IsTherePopupAnimating");
	}
}

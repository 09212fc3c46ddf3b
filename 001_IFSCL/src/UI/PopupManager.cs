using System.Collections.Generic;
using DG.Tweening;

namespace IFSCL.UI
{
	/// <summary>
	/// The popups of the game: each shown popup stays on screen, in front of the others, until it is closed.
	/// </summary>
	public static class PopupManager
	{
		/// <summary>
		/// A popup on screen: its type, its translated text and its appearing animation.
		/// </summary>
		public class Displayed
		{
			public TypePopup type;
			public string text;
			public float scale;
			public Tween appearing;
		}

		const float appearDuration = 0.25f;
		public static readonly List<Displayed> displayed = new List<Displayed>();

		static void Display(TypePopup _type, string _text)
		{
			Displayed popup = new Displayed { type = _type, text = _text };
			popup.appearing = DOTween.To(v => popup.scale = v, 0f, 1f, appearDuration);
			displayed.Add(popup);
		}

		public static void DisplayFutureOnlyPopup(TypePopup _type = TypePopup.FutureFeature) => Display(_type, MSG.GetPopupSentence("futurePart"));
		public static void DisplayImpossible(TypePopup _type, string _text = "") => Display(_type, _text != "" ? _text : MSG.GetWord("indispo"));
		public static void DisplayWarning(TypePopup _type, string _text) => Display(_type, _text);
		public static bool IsTherePopupActivated() => displayed.Count > 0;
		public static bool IsTherePopupAnimating() => displayed.Exists(p => p.appearing.IsActive());

		/// <summary>
		/// Closes the popup in front, as its button does.
		/// </summary>
		public static void Close()
		{
			if (displayed.Count > 0) displayed.RemoveAt(displayed.Count - 1);
		}
	}
}

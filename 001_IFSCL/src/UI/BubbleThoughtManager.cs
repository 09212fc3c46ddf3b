using System.Collections.Generic;

namespace IFSCL.UI
{
	/// <summary>
	/// The thought bubbles of the game: the text of the bubble's type, with up to two words replaced,
	/// shown until it is closed.
	/// </summary>
	public static class BubbleThoughtManager
	{
		/// <summary>
		/// A bubble on screen: its type and its translated text.
		/// </summary>
		public class Displayed
		{
			public BubbleT type;
			public string text;
		}

		public static readonly List<Displayed> displayed = new List<Displayed>();

		public static void Call(BubbleT _bubble, string _replace = "", string _by = "", string _replace2 = "", string _by2 = "", bool _withSound = true)
		{
			string text = MSG.GetBubbleThought(_bubble.ToString());
			if (_replace != "") text = text.Replace(_replace, _by);
			if (_replace2 != "") text = text.Replace(_replace2, _by2);
			displayed.Add(new Displayed { type = _bubble, text = text });
			if (_withSound) BanqueSonore.PlayOneShot_Interface(BanqueSonore.Instance.data.miniWindowOpen);
		}

		/// <summary>
		/// Closes the bubble in front.
		/// </summary>
		public static void Close()
		{
			if (displayed.Count > 0) displayed.RemoveAt(displayed.Count - 1);
		}
	}
}

using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The desk popups' reactions to game events.
	/// </summary>
	public static class Popup
	{
		public static void OnFenlerenWhiteScreenEnd() => throw new NotImplementedException("Popup.OnFenlerenWhiteScreenEnd");
	}
}

using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// A guide's focus gauge and its features; the switches of the focus features are static.
	/// </summary>
	[Serializable]
	public class FocusProfile
	{
		public static bool focusFeature49X;

		public float FOCUS;
		public bool isUsing;

		public void Use_Superspeed()
		{
			throw new NotImplementedException("FocusProfile.Use_Superspeed");
		}
	}
}

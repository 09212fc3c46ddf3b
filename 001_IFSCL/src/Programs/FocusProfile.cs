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

		internal const float superspeedCost = 0.25f;

		/// <summary>
		/// Spends focus on a burst of speed, when there is enough.
		/// </summary>
		public void Use_Superspeed()
		{
			if (FOCUS < superspeedCost) return;
			FOCUS -= superspeedCost;
			isUsing = true;
		}
	}
}

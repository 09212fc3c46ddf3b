/*
 * Holds the interface's shared colours as serialized fields on one scene component, reached
 * through the static instance. Each initializer is only a default: Unity serializes public Color
 * fields, so values saved on the scene object replace them. Code reading instance gets the
 * component whose Awake ran last; before any Awake it is null.
 */
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The colours the interface takes from the scene, in one place.
	/// </summary>
	public class ColorParameterList : MonoBehaviour
	{
		public static ColorParameterList instance;

		public Color accTextColor = new Color(0.56f, 0.78f, 0.91f, 1f);
		public Color accTextColorCL = new Color(0.8f, 0.9f, 1f, 1f);
		public Color accTextGreen = new Color(0.35f, 0.9f, 0.45f, 1f);
		public Color accTextRed = new Color(0.95f, 0.3f, 0.3f, 1f);
		public Color btnTransBase = new Color(0.2f, 0.45f, 0.7f, 1f);
		public Color btnTransHealthScan = new Color(0.3f, 0.85f, 0.6f, 1f);
		public Color btnTransScann = new Color(0.35f, 0.7f, 1f, 1f);
		public Color btnTransTransf = new Color(1f, 0.8f, 0.2f, 1f);
		public Color LGuideColorBlue = new Color(0.25f, 0.55f, 1f, 1f);
		public Color LGuideColorRed = new Color(1f, 0.25f, 0.25f, 1f);
		public Color monoscanDot_DarkGreen = new Color(0.1f, 0.45f, 0.2f, 1f);
		public Color monoscanDot_Grey = new Color(0.45f, 0.45f, 0.45f, 1f);
		public Color portraitPhoneBlue = new Color(0.25f, 0.6f, 1f, 1f);
		public Color portraitPhoneGreen = new Color(0.3f, 0.9f, 0.4f, 1f);
		public Color portraitPhoneGrey = new Color(0.5f, 0.5f, 0.5f, 1f);
		public Color portraitPhoneOrange = new Color(1f, 0.55f, 0.1f, 1f);
		public Color remoteStatusLineDark = new Color(0.1f, 0.15f, 0.2f, 1f);
		public Color remoteStatusLineLight = new Color(0.2f, 0.28f, 0.36f, 1f);
		public Color replikaDestinationBlue = new Color(0.3f, 0.7f, 1f, 1f);
		/// <summary>
		/// White with zero alpha: a fade target that keeps the colour while going invisible.
		/// </summary>
		public Color whiteTransparent = new Color(1f, 1f, 1f, 0f);
		public Color windowBorder = new Color(0.4f, 0.5f, 0.6f, 1f);
		public Color windowBorderHighlighted = new Color(0.7f, 0.85f, 1f, 1f);

		void Awake()
		{
			// A second copy in the scene overwrites this reference.
			instance = this;
		}
	}
}

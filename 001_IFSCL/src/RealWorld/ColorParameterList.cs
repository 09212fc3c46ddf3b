using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The colours the interface takes from the scene, in one place.
	/// </summary>
	public class ColorParameterList : MonoBehaviour
	{
		public static ColorParameterList instance;

		public Color accTextColor;
		public Color accTextColorCL;
		public Color accTextGreen;
		public Color accTextRed;
		public Color btnTransBase;
		public Color btnTransHealthScan;
		public Color btnTransScann;
		public Color btnTransTransf;
		public Color LGuideColorBlue;
		public Color LGuideColorRed;
		public Color monoscanDot_DarkGreen;
		public Color monoscanDot_Grey;
		public Color portraitPhoneBlue;
		public Color portraitPhoneGreen;
		public Color portraitPhoneGrey;
		public Color portraitPhoneOrange;
		public Color remoteStatusLineDark;
		public Color remoteStatusLineLight;
		public Color replikaDestinationBlue;
		public Color whiteTransparent;
		public Color windowBorder;
		public Color windowBorderHighlighted;

		void Awake()
		{
			instance = this;
		}
	}
}

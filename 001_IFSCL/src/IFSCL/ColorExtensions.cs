using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Extension methods on colours.
	/// </summary>
	public static class ColorExtensions
	{
		public static string ColorHexFromUnityColor(this Color _color)
		{
			return "#" + ColorUtility.ToHtmlStringRGBA(_color);
		}
	}
}

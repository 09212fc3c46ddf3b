using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Icons of the map windows.
	/// </summary>
	public static class IconGraph
	{
		public static Sprite replikaFactoryDanger;
	}
}

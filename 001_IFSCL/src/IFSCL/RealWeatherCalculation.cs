/*
 * Listed in the shared list and its own list on Awake; its map type stays none.
 */
using System.Collections.Generic;

namespace IFSCL
{
	public class RealWeatherCalculation : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

	}
}

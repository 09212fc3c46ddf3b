/*
 * A bus on the map. On Awake it joins the shared item list and its own list, and it reports the
 * Autobus type.
 */
using System.Collections.Generic;

namespace IFSCL
{
	public class RealAutobus : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();
		public int totalPercentTraveled;

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.Autobus;
		}
	}
}

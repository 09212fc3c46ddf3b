/*
 * A train on the map, listed in the shared list and its own list on Awake, of type Train.
 */
using System.Collections.Generic;

namespace IFSCL
{
	public class RealTrain : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.Train;
		}
	}
}

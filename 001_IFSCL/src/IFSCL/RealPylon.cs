/*
 * A pylon, listed in the shared list and its own list on Awake. Its type, support, has the same
 * value as Tower.
 */
using System.Collections.Generic;

namespace IFSCL
{
	public class RealPylon : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();
		public float decompte;

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.support;
		}
	}
}

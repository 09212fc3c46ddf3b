using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL
{
	public class RealMeteore : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();
		public int cible;
		public CountdownUnit CU_Base;

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.Meteor;
		}

		public int GetPourcentageRestant()
		{
			throw new System.NotImplementedException("RealMeteore.GetPourcentageRestant");
		}
	}
}

using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL
{
	public class RealMeteore : RealMapItem
	{
		public static List<RealMapItem> liste = new List<RealMapItem>();
		public int cible;
		public CountdownUnit CU_Base;

		float courseSeconds;

		protected override void Awake()
		{
			base.Awake();
			liste.Add(this);
		}

		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.Meteor;
		}

		/// <summary>
		/// The share of its course left to the meteor, in percent of the longest countdown it had.
		/// </summary>
		public int GetPourcentageRestant()
		{
			if (CU_Base == null) return 0;
			float left = CU_Base.timer.x * 60f + CU_Base.timer.y + CU_Base.timer.z / 100f;
			if (left > courseSeconds) courseSeconds = left;
			return courseSeconds > 0f ? (int)(left / courseSeconds * 100f) : 0;
		}
	}
}

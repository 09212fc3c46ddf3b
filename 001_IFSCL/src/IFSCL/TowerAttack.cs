using System;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public class TowerAttack
	{
		public static string nextHealthDestabilize;
		public TowerAttackType typeAttaque;
		public Tour tourLink;
		public MainTimer T_lastChance;
		public int cR_secondes;
		public float cR_milisecondes;
		public bool recyclable;

		public static void ForceNextAssaultTimeTo(int _seconds)
		{
			throw new NotImplementedException("TowerAttack.ForceNextAssaultTimeTo");
		}

		public string GetNom()
		{
			throw new NotImplementedException("TowerAttack.GetNom");
		}

		public TimeSpan GetSpanTime_TillNextReuse()
		{
			throw new NotImplementedException("TowerAttack.GetSpanTime_TillNextReuse");
		}

		public bool IsDirectAttack()
		{
			throw new NotImplementedException("TowerAttack.IsDirectAttack");
		}

		public bool IsIndirectAttack()
		{
			throw new NotImplementedException("TowerAttack.IsIndirectAttack");
		}
	}
}

/*
 * Plain data for one battle participant: name, camp, timer, blocking type and effect counts.
 */
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class BattleGuide
	{
		public string nom;
		public Camp camp;
		public float battleTimer;
		public BlocageType blocageATT;
		public CarteGraph cg;
		public Dictionary<BattleEffect, int> battleEffects;
	}
}

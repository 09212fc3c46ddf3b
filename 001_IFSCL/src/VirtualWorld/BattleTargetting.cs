/*
 * Holds lists of battle guides: the chosen targets and the potential enemy and ally targets.
 */
using System.Collections.Generic;

namespace IFSCL.VirtualWorld
{
	public class BattleTargetting
	{
		public List<BattleGuide> battleG_Targets;
		public List<BattleGuide> battleG_potentialEnemyTargets;
		public List<BattleGuide> battleG_potentialAllyTarget;
	}
}

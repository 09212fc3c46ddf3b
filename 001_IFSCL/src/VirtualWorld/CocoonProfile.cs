/*
 * Makes at most one cocoon per guide, a virtual clone created at the guide's exact position and
 * given its camp, and flags the guide as inside or outside it; HasProximity needs both in one
 * sector within tower range.
 */
using System;
using System.Linq;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The cocoon a warrior can make and shelter in.
	/// </summary>
	public class CocoonProfile
	{
		internal LyokoGuide guide;
		internal LyokoGuide cocoon;

		public bool HasProximity()
		{
			return cocoon != null && cocoon.GetTerritoire() == guide.GetTerritoire()
				&& Vector3.Distance(cocoon.transform.position, guide.transform.position) <= TowerProfile.proximity;
		}

		public void DoCreate()
		{
			if (cocoon != null) return;
			cocoon = LyokoGuide.Create(Lex.virtualClone, VirtOrigin.BtnLand, CRDManager.C(guide, true));
			if (cocoon != null)
			{
				cocoon.nom = "cocoon";
				cocoon.camp = guide.camp;
			}
		}

		public void GetInside(bool _direct)
		{
			if (cocoon == null) DoCreate();
			guide.inCocoon = true;
		}

		public void GetOutside()
		{
			guide.inCocoon = false;
		}
	}
}

using System;
using System.Linq;
using UnityEngine;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// An element of a replika's factory (door, terminal, stairs...), on a floor.
	/// </summary>
	public class ReplikaFactoryElement : LyokoElement
	{
		public static Vector3 drawPathOverrideHovered_inRmap;
		public int factoryLevel;
		public ReplikaFactoryDoor cached_relatedRoomDoor;

		internal bool selectedOnPlan;

		/// <summary>
		/// The enemies in the factory become seen on the map.
		/// </summary>
		public static void LocateEnemySignatures()
		{
			foreach (ReplikaGuide _r in ReplikaGuide.liste.Where(_r => _r != null && _r.camp == Camp.xana && _r.lg != null))
				_r.lg.hiddenByCHIP = false;
			if (VarG.replikaParam != null) VarG.replikaParam.superc.hasLocatedEnemySignatures = true;
		}

		public virtual bool IsLocked()
		{
			return cached_relatedRoomDoor != null && cached_relatedRoomDoor.IsLocked();
		}

		public void SelectOnPlan(bool _onOff)
		{
			selectedOnPlan = _onOff;
		}
	}
}

using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryElement : LyokoElement
	{
		public static Vector3 drawPathOverrideHovered_inRmap;
		public int factoryLevel;
		public ReplikaFactoryDoor cached_relatedRoomDoor;

		public static void LocateEnemySignatures()
		{
			throw new NotImplementedException("ReplikaFactoryElement.LocateEnemySignatures");
		}

		public virtual bool IsLocked()
		{
			throw new NotImplementedException("ReplikaFactoryElement.IsLocked");
		}

		public void SelectOnPlan(bool _onOff)
		{
			throw new NotImplementedException("ReplikaFactoryElement.SelectOnPlan");
		}
	}
}

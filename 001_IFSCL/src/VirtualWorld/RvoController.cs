using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The mover of a being: whether it falls and how far the ground under it is (99999 when
	/// there is none).
	/// </summary>
	public class RvoController
	{
		public bool locked;

		internal LyokoGuide guide;

		public bool HasGravity()
		{
			return guide == null || (guide.lgType != LgTypes.OVERV && guide.lgType != LgTypes.NAVSKID && guide.lgType != LgTypes.MONSTER);
		}

		public float GetFloorDistance()
		{
			if (guide == null) return 99999;
			if (Physics.Raycast(guide.transform.position, Vector3.down, out RaycastHit _hit, 1000f)) return _hit.distance;
			float _sea = guide.GetTerritoire() != null ? guide.GetTerritoire().transform.position.y + guide.GetTerritoire().GetDigitalSeaLevel(false) : 0f;
			return guide.transform.localPosition.y >= 0f && guide.transform.position.y > _sea ? guide.transform.localPosition.y : 99999;
		}
	}
}

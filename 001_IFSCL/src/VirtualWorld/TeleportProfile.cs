using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Moves a being at once to another place.
	/// </summary>
	public class TeleportProfile
	{
		internal LyokoGuide guide;

		/// <summary>
		/// To a sector, at a tower (inside it when asked) or at a position in the sector.
		/// </summary>
		public void ToPosDirect(Territoire _territoire, Tour _tour, Vector3 _localPos = default, bool _insideTower = false, bool _direct = false)
		{
			guide.lgTransition = LgTransitions.Teleportation;
			guide.PlaceAt(_tour != null ? CRDManager.C(_tour) : CRDManager.C(_territoire, _localPos), _insideTower);
			guide.lgTransition = LgTransitions.None;
		}

		/// <summary>
		/// To the surface of a sector at a world position, out of any tower.
		/// </summary>
		public void ToSurfaceDirect(Territoire _territoire, Vector3 _position, bool _direct)
		{
			guide.lgTransition = LgTransitions.Teleportation;
			guide.PlaceAt(CRDManager.C(_territoire, _territoire.transform.InverseTransformPoint(_position)), false);
			guide.lgTransition = LgTransitions.None;
		}
	}
}

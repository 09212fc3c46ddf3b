using System;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The zones no one can be virtualized into: around XANA's towers, and around the
	/// Skidbladnir when it is detected.
	/// </summary>
	public static class NoVirtZone
	{
		const float radius = 40f;

		public static bool IsInNoVirt(Vector3 _position, Territoire _territoire, NoVirtTowerFilter _filter = NoVirtTowerFilter.WITH_AND_WITHOUT_SKIDBLADNIR_DETECTED)
		{
			if (_territoire == null) return false;
			if (_territoire.towerList.Any(_t => _t.IsActivatedBy(Camp.xana) && Vector3.Distance(_t.transform.position, _position) < radius)) return true;
			if (_filter == NoVirtTowerFilter.WITH_AND_WITHOUT_SKIDBLADNIR_DETECTED && VarG.skidbladnir != null && VarG.skidbladnir.IsMater()
				&& VarG.skidbladnir.GetGuide().GetTerritoire() == _territoire
				&& Vector3.Distance(VarG.skidbladnir.GetGuide().transform.position, _position) < radius) return true;
			return false;
		}
	}
}

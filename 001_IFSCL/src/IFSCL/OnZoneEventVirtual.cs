using System;
using UnityEngine;

namespace IFSCL
{
	public class OnZoneEventVirtual : MonoBehaviour
	{
		public UnityEngine.Object additionalTarget;

		public static OnZoneEventVirtual GetByUUID(string _uuid)
		{
			throw new NotImplementedException("OnZoneEventVirtual.GetByUUID");
		}

		public Vector3 GetLocalPosInSector()
		{
			throw new NotImplementedException("OnZoneEventVirtual.GetLocalPosInSector");
		}

		public void Resolve()
		{
			throw new NotImplementedException("OnZoneEventVirtual.Resolve");
		}
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// A story spot placed in a sector, found by its uuid; it is resolved once the story has used
	/// it. Its additional target is the point it gives.
	/// </summary>
	public class OnZoneEventVirtual : MonoBehaviour
	{
		static readonly List<OnZoneEventVirtual> zones = new List<OnZoneEventVirtual>();

		public UnityEngine.Object additionalTarget;

		internal string uuid;
		internal bool resolved;

		void Awake()
		{
			zones.Add(this);
		}

		void OnDestroy()
		{
			zones.Remove(this);
		}

		public static OnZoneEventVirtual GetByUUID(string _uuid)
		{
			OnZoneEventVirtual _z = zones.Find(_zone => _zone != null && _zone.uuid == _uuid);
			if (_z == null) Debug.LogWarning("no virtual zone event " + _uuid);
			return _z;
		}

		/// <summary>
		/// Its position in the sector holding it.
		/// </summary>
		public Vector3 GetLocalPosInSector()
		{
			Territoire _t = GetComponentInParent<Territoire>();
			return _t != null ? _t.transform.InverseTransformPoint(transform.position) : transform.localPosition;
		}

		public void Resolve()
		{
			resolved = true;
			gameObject.SetActive(false);
		}
	}
}

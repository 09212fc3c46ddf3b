using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A real-world object shown on the global map and followed by the monitors. Every item
	/// registers itself on Awake, so the lookups by type and identifier see every item in the
	/// scene.
	/// </summary>
	public class RealMapItem : MonoBehaviour
	{
		static readonly List<RealMapItem> items = new List<RealMapItem>();

		public static RealMapItem attackTarget;

		public string identifiant;
		public bool ndecelerated;

		protected virtual void Awake()
		{
			items.Add(this);
		}

		/// <summary>
		/// Items of no kind the map knows, such as satellites, are of type none.
		/// </summary>
		public virtual RealMapItemType GetItemType()
		{
			return RealMapItemType.none;
		}

		public Vector3 GetPosition()
		{
			return transform.position;
		}

		public void SetNDecelerated(bool onOff)
		{
			ndecelerated = onOff;
		}

		public static RealMapItem GetByName(RealMapItemType type, string identifiant)
		{
			return items.FirstOrDefault(item => item.GetItemType() == type && item.identifiant == identifiant);
		}

		public static List<RealMapItem> GetListByType(RealMapItemType type)
		{
			return items.Where(item => item.GetItemType() == type).ToList();
		}
	}
}

using System;
using System.Collections.Generic;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A data interface of a virtual sector, looked up by its universe id.
	/// </summary>
	public class DataInterface : MonoBehaviour
	{
		public static readonly List<DataInterface> liste = new List<DataInterface>();

		public int inUniverseID;
		public bool passage;
		public TerritoireType tType;

		public static DataInterface GetByID(int _id)
		{
			return liste.Find(i => i.inUniverseID == _id);
		}

		public bool IsBridgeInterface()
		{
			return tType == TerritoireType.interieur;
		}

		public bool hasDevirtCodes()
		{
			Tour _t = Tour.GetByUnivID(inUniverseID, typeof(DataInterface), true);
			return _t != null && _t.GetTerritoire().HasDevirtCodes();
		}
	}
}

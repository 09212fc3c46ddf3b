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
			throw new NotImplementedException("DataInterface.IsBridgeInterface");
		}

		public bool hasDevirtCodes()
		{
			throw new NotImplementedException("DataInterface.hasDevirtCodes");
		}
	}
}

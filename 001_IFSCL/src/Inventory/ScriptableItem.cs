using System;
using UnityEngine;

namespace IFSCL.RealWorld.Inventory
{
	public class ScriptableItem : ScriptableObject
	{
		public static ScriptableItem GetByName(string _nom, bool canBeNull)
		{
			throw new NotImplementedException("ScriptableItem.GetByName");
		}
	}
}

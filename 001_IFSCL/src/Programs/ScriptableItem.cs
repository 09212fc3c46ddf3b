using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScriptableItem : ScriptableObject
	{
		public string nom;
		public CdContentType programCodeType;
		public ProgramPortability programPortability;

		public static ScriptableItem GetByName(string _nom, bool canBeNull)
		{
			throw new NotImplementedException("ScriptableItem.GetByName");
		}
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The data of an item of the real world. The items are the ones the code names: one per
	/// inventory entry, the notebook, and one CD per software, named "cd_" and its content type.
	/// </summary>
	public class ScriptableItem : ScriptableObject
	{
		static readonly Dictionary<string, ScriptableItem> items = new Dictionary<string, ScriptableItem>();

		public string nom;
		public CdContentType programCodeType;
		public ProgramPortability programPortability;

		public static ScriptableItem GetByName(string _nom, bool canBeNull)
		{
			if (items.Count == 0)
			{
				foreach (Inv inv in Enum.GetValues(typeof(Inv)))
					Add(inv.ToString(), CdContentType.none);
				Add("notebook", CdContentType.none);
				foreach (CdContentType type in Enum.GetValues(typeof(CdContentType)))
					if (type != CdContentType.none)
						Add("cd_" + type.ToString(), type);
			}

			if (_nom != null && items.TryGetValue(_nom, out ScriptableItem item))
				return item;
			if (!canBeNull)
				MSG.AffCriticalInfo("ScriptableItem " + _nom + " not found");
			return null;
		}

		static void Add(string _nom, CdContentType _type)
		{
			ScriptableItem item = CreateInstance<ScriptableItem>();
			item.name = _nom;
			item.nom = _nom;
			item.programCodeType = _type;
			item.programPortability = ProgramPortability.programDisk;
			items[_nom] = item;
		}
	}
}

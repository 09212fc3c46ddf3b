using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScriptableItem : ScriptableObject
	{
		static readonly System.Collections.Generic.List<ScriptableItem> liste = new System.Collections.Generic.List<ScriptableItem>();
		public string nom;
		public CdContentType programCodeType;
		public ProgramPortability programPortability;

		public static ScriptableItem GetByName(string _nom, bool canBeNull)
		{
			ScriptableItem found = liste.Find(i => i.nom == _nom);
			// A disc item ("cd_" or "fd_" and its content) is made the first time it is asked for.
			if (found == null && (_nom.StartsWith("cd_") || _nom.StartsWith("fd_")) && Enum.TryParse(_nom.Substring(3), out CdContentType content))
			{
				found = CreateInstance<ScriptableItem>();
				found.name = _nom;
				found.nom = _nom;
				found.programCodeType = content;
				found.programPortability = ProgramPortability.programDisk;
				liste.Add(found);
			}
			if (found == null && !canBeNull)
			{
				Debug.LogError("cannot find ScriptableItem " + _nom);
			}
			return found;
		}
	}
}

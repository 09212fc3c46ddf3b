using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The configuration of a program window: its class, the desks it runs on, its place and
	/// its options; found by its ProgramConfigName.
	/// </summary>
	public class ProgramConfigREF
	{
		public static List<ProgramConfigREF> liste = new List<ProgramConfigREF>();

		public ProgramConfigName configName;
		public string nom;
		public Vector2 basePos;
		public int instancesCount;
		public bool needLyokoConnexion;
		public KFocusType kFocusType;
		public bool requireCD;
		public RemoteFeatureType remoteType;
		public bool minCornerIcons;
		public bool hasPcVariant;
		public List<OSTarget> osRestriction = new List<OSTarget>();

		public static ProgramConfigREF GetByEnum(ProgramConfigName _name)
		{
			return liste.Find(p => p.configName == _name);
		}

		public OSTarget[] GetOsRestriction_AsArray()
		{
			return osRestriction.ToArray();
		}

		public Type GetProgramClassType() => throw new NotImplementedException("ProgramConfigREF.GetProgramClassType");
	}
}

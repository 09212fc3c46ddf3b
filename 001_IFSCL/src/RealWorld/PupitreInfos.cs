using System;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// What a desk is: its OS and the settings of its screen.
	/// </summary>
	[Serializable]
	public class PupitreInfos
	{
		public OSTarget osTarget;
		public string osType;
		public bool smallShadowFactor;
		public bool variantPrefabName;
		public bool canReceiveScRemote;
		public OsStartupBar startUpBar;
		public AudioClip startUpSound;
	}
}

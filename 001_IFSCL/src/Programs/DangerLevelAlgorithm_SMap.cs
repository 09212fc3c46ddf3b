using System;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The danger level of the digital sea around the Skidbladnir, from 0 to 1: the enemies on
	/// the sea, never under the minimum.
	/// </summary>
	public class DangerLevelAlgorithm_SMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_SMap instance;
		public float minimumCap;

		void Awake()
		{
			instance = this;
		}

		public float GetDefconLerp()
		{
			int _enemies = LyokoGuide.liste.Count(_g => _g != null && _g.camp == Camp.xana && _g.GetTerritoire() != null && _g.GetTerritoire().tType == TerritoireType.NETWORK);
			return Mathf.Clamp(0.2f * _enemies, minimumCap, 1f);
		}
	}
}

using System;
using System.Linq;
using UnityEngine;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The danger level of a replika's factory, from 0 to 1: the enemies in it, raised by each
	/// door shattered and each part destroyed, never under the minimum.
	/// </summary>
	public class DangerLevelAlgorithm_TMap : MonoBehaviour
	{
		public static DangerLevelAlgorithm_TMap instance;
		public float minimumCap;

		internal int noise;

		void Awake()
		{
			instance = this;
		}

		public float GetDefconLerp()
		{
			int _enemies = ReplikaGuide.liste.Count(_r => _r != null && _r.camp == Camp.xana);
			return Mathf.Clamp(0.1f * _enemies + 0.05f * noise, minimumCap, 1f);
		}

		public void OnShatterDoor()
		{
			noise += 2;
		}

		public void OnDestroyRk()
		{
			noise += 1;
		}
	}
}

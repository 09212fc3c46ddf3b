using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A supercomputer's core, behind its two shields.
	/// </summary>
	public class VirtualCore : MonoBehaviour
	{
		public static float core_HpMAX;
		public static float shield_HpMAX_A_BASE;
		public static float shield_HpMAX_B;
		public float core_Hp;
		public float shieldA_Hp;
		public float shieldB_Hp;
		public float shield_HpMAX_A;
		public string nomLoaded;
		public string passwordLoaded;
		public bool passwordFoundOnce;

		/// <summary>
		/// Damage goes to the first shield, then the second, then the core.
		/// </summary>
		public void DoDamage(float _damage)
		{
			float _left = _damage;
			float _a = Mathf.Min(shieldA_Hp, _left);
			shieldA_Hp -= _a;
			_left -= _a;
			float _b = Mathf.Min(shieldB_Hp, _left);
			shieldB_Hp -= _b;
			_left -= _b;
			core_Hp = Mathf.Max(0f, core_Hp - _left);
		}
	}
}

using System;
using UnityEngine;

namespace IFSCL.Programs
{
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

		public void DoDamage(float _damage)
		{
			throw new NotImplementedException("VirtualCore.DoDamage");
		}
	}
}

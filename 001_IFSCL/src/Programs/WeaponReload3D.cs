using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class WeaponReload3D : MonoBehaviour
	{
		public static WeaponReload3D Instance;

		public int apLeftToGive;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool direct)
		{
			gameObject.SetActive(false);
		}

		public void SwapLw(CharacterBase character)
		{
			throw new NotImplementedException("WeaponReload3D.SwapLw");
		}
	}
}

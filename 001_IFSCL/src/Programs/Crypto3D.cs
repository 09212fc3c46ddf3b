using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the cryptosmasher program.
	/// </summary>
	public class Crypto3D : Camera3D_Manager
	{
		public static Crypto3D instance;
		public Animator animator;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void OnBoost()
		{
			throw new NotImplementedException("Crypto3D.OnBoost");
		}

		public void OnUnboost()
		{
			throw new NotImplementedException("Crypto3D.OnUnboost");
		}
	}
}

/*
 * Publishes the cryptosmasher view as the static instance and switches its animator between boost
 * and idle.
 */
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
			// Restarts the boost animation from its first frame, even if it is already playing.
			animator.Play("cryptoBoostAnm", -1, 0f);
		}

		public void OnUnboost()
		{
			animator.Play("cryptoIdle");
		}
	}
}

using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The sea sensors' 3D view, which shows the crypto-smash of a world's code.
	/// </summary>
	public class SeaSensors3D : Camera3D_Manager
	{
		public static SeaSensors3D Instance;

		internal bool cryptoRunning;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void OnCryptoStarted()
		{
			cryptoRunning = true;
		}

		public void OnCryptoCompleted()
		{
			cryptoRunning = false;
		}
	}
}

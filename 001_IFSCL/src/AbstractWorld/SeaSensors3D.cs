using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class SeaSensors3D : Camera3D_Manager
	{
		public static SeaSensors3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void OnCryptoStarted()
		{
			throw new NotImplementedException("SeaSensors3D.OnCryptoStarted");
		}

		public void OnCryptoCompleted()
		{
			throw new NotImplementedException("SeaSensors3D.OnCryptoCompleted");
		}
	}
}

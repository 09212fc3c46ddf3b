/*
 * The real-world stage, reached through instance, which the last one to wake sets; it holds the
 * fog flag and the antenna flag.
 */
using System;
using UnityEngine;

namespace IFSCL
{
	public class RealWorldStage : MonoBehaviour
	{
		public static RealWorldStage instance;

		public bool fogAutomated;
		public bool isAntennaConnected;

		void Awake()
		{
			instance = this;
		}

		public void ConnectKadicAntenna(bool onOff, bool direct)
		{
			isAntennaConnected = onOff;
		}
	}
}

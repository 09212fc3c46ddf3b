/*
 * Saved position and ndecelerated flag of one RealWeatherCalculation item, matched back by
 * identifiant when a game loads.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemWeatherCalculationData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;

		public RealMapItemWeatherCalculationData(RealWeatherCalculation rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
		}
	}
}

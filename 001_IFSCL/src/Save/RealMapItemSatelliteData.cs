/*
 * Saved position and ndecelerated flag of one satellite, matched back by identifiant when a game
 * loads.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemSatelliteData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;

		public RealMapItemSatelliteData(RealSatellite rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
		}
	}
}

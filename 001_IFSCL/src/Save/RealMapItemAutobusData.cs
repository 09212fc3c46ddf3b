/*
 * Saved state of one bus on the real map, matched back by identifiant. LoadRealMapItems restores
 * its position, its ndecelerated flag and totalPercentTraveled.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemAutobusData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;
		public int totalPercentTraveled;

		public RealMapItemAutobusData(RealAutobus rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
			totalPercentTraveled = rmi.totalPercentTraveled;
		}
	}
}

/*
 * Saved position and ndecelerated flag of one train, matched back by identifiant on load.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemTrainData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;

		public RealMapItemTrainData(RealTrain rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
		}
	}
}

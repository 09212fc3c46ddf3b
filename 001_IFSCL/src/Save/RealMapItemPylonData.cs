/*
 * Saved state of one pylon, matched by identifiant on load, where its position, ndecelerated flag
 * and decompte are put back.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemPylonData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;
		public float decompte;

		public RealMapItemPylonData(RealPylon rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
			decompte = rmi.decompte;
		}
	}
}

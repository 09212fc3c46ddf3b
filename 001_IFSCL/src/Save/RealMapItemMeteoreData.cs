/*
 * Saved state of one meteor, matched by identifiant on load. Its timer is copied only when CU_Base
 * exists; otherwise it is saved as a zero vector.
 */
using System;
using UnityEngine;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemMeteoreData
	{
		public string identifiant;
		public Vector3 position;
		public bool ndecelerated;
		public int cible;
		public Vector3 timer;

		public RealMapItemMeteoreData(RealMeteore rmi)
		{
			identifiant = rmi.identifiant;
			position = rmi.GetPosition();
			ndecelerated = rmi.ndecelerated;
			cible = rmi.cible;
			if (rmi.CU_Base != null) timer = rmi.CU_Base.timer;
		}
	}
}

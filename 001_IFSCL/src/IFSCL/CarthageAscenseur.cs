/*
 * A static holder whose single field, ascenseurDome, starts null until assigned.
 */
using UnityEngine;

namespace IFSCL
{
	public static class CarthageAscenseur
	{
		public static GameObject ascenseurDome;
	}
}

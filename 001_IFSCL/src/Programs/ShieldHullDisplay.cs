/*
 * Stores the hull and shield fill amounts and whether the energy gauge shows charging.
 */
using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ShieldHullDisplay : MonoBehaviour
	{
		internal float hull;
		internal float shield;
		internal bool charging;

		public void OnHullOrShield_Change(bool direct, float hullFillAmount, float shieldFillAmount)
		{
			hull = hullFillAmount;
			shield = shieldFillAmount;
		}

		public void UpdateEnergyGaugeColor(SeaVehicleDockType dockedType, TerritoireType territoireType)
		{
			// Charging holds when the vehicle is docked in any way, or when it is in a
			// Carthage-type territory even if undocked.
			charging = dockedType != SeaVehicleDockType.undocked || territoireType == TerritoireType.extraterreCarthage;
		}
	}
}

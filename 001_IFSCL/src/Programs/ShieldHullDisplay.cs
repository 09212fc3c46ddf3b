using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ShieldHullDisplay : MonoBehaviour
	{
		public void OnHullOrShield_Change(bool direct, float hullFillAmount, float shieldFillAmount)
		{
			throw new NotImplementedException("ShieldHullDisplay.OnHullOrShield_Change");
		}

		public void UpdateEnergyGaugeColor(SeaVehicleDockType dockedType, TerritoireType territoireType)
		{
			throw new NotImplementedException("ShieldHullDisplay.UpdateEnergyGaugeColor");
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// The attack missions of the story: started while one runs, with the alerts raised in it.
	/// </summary>
	public static class MissionManager
	{
		public static bool started;

		static readonly List<AtkAlertType> alerts = new List<AtkAlertType>();

		/// <summary>
		/// Raises an alert; the first one starts the mission and the phones hear of it.
		/// </summary>
		public static void Call(AtkAlertType alertType)
		{
			alerts.Add(alertType);
			if (started) return;
			started = true;
			ProgramsBridge.telephoneOnMissionStarted(false);
		}

		/// <summary>
		/// Ends the mission and clears its alerts.
		/// </summary>
		public static void StopIt(bool direct = false, bool withMessage = true)
		{
			alerts.Clear();
			if (!started) return;
			started = false;
			ProgramsBridge.telephoneOnMissionEnded();
		}

		public static bool HasAnyAlert()
		{
			return alerts.Count > 0;
		}

		/// <summary>
		/// An attack launched from a XANA tower, by the tower itself or by its replicas.
		/// </summary>
		public static bool HasXanaTowerAlert()
		{
			return alerts.Contains(AtkAlertType.towerAttackOnTower) || alerts.Contains(AtkAlertType.reploidAttackOnTower);
		}

		/// <summary>
		/// Alerts other than the classic tower attack.
		/// </summary>
		public static bool HasAlertsOtherThanClassic_AndRttp()
		{
			return alerts.Any(a => a != AtkAlertType.towerAttackOnTower);
		}
	}
}

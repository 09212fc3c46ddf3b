using System;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// The attack missions of the story: started while one runs.
	/// </summary>
	public static class MissionManager
	{
		public static bool started;

		public static void Call(AtkAlertType alertType)
		{
			throw new NotImplementedException("MissionManager.Call");
		}

		public static void StopIt(bool direct = false, bool withMessage = true)
		{
			throw new NotImplementedException("MissionManager.StopIt");
		}

		public static bool HasAnyAlert()
		{
			throw new NotImplementedException("MissionManager.HasAnyAlert");
		}

		public static bool HasXanaTowerAlert()
		{
			throw new NotImplementedException("MissionManager.HasXanaTowerAlert");
		}

		public static bool HasAlertsOtherThanClassic_AndRttp()
		{
			throw new NotImplementedException("MissionManager.HasAlertsOtherThanClassic_AndRttp");
		}
	}
}

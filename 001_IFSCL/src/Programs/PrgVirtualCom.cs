using System;

namespace IFSCL.Programs
{
	public class PrgVirtualCom : ProgramsF<FVirtualComPrefab>
	{
		public static bool CheckCMDmultiple(CmdContext c)
		{
			throw new NotImplementedException("PrgVirtualCom.CheckCMDmultiple");
		}

		public static void ExecuteFromCMD(string cutValeur0, string cutDebut)
		{
			throw new NotImplementedException("PrgVirtualCom.ExecuteFromCMD");
		}

		public void ExecuteCall_Indiv(CallType callType)
		{
			throw new NotImplementedException("PrgVirtualCom.ExecuteCall_Indiv");
		}
	}
}

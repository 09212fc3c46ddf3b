/*
 * Handles the camera command: a bare cam, cams, camera or cameras toggles the program and returns
 * true. Anything else returns false.
 */
using IFSCL.AbstractWorld;
using IFSCL.Programs;

namespace IFSCL
{
	public class PrgCamUsineCMD
	{
		public static bool CheckCMDmultiple(CmdContext c)
		{
			string[] cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			if (cutDebut=="cam" || cutDebut=="cams" || cutDebut=="camera" || cutDebut=="cameras")
			{
				PrgCamUsine prgInstance = ProgramsF.GetA_SC<PrgCamUsine>();				
				if (cmdValues.Length==1){prgInstance.ExecuteOrClose();return true;}
			}
			return false;
				
		}
	}
}

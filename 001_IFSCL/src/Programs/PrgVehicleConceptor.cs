/*
 * Declares a program window type whose behaviour all comes from ProgramsF.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Save;

namespace IFSCL.Programs {
	public class PrgVehicleConceptor : ProgramsF<FVehicleConceptorPrefab> 
	{
		

	
		

	
		

		

	}
}

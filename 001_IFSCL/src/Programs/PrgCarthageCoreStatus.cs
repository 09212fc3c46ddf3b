using System;

namespace IFSCL.Programs
{
	public class PrgCarthageCoreStatus : ProgramsF<FContentPrefab>
	{
		public void Raz_FromFenleren()
		{
			throw new NotImplementedException("PrgCarthageCoreStatus.Raz_FromFenleren");
		}

		public override void UpdateTimers()
		{
			throw new NotImplementedException("PrgCarthageCoreStatus.UpdateTimers");
		}
	}
}

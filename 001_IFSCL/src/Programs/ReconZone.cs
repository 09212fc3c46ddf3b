using System;

namespace IFSCL.Programs
{
	public class ReconZone
	{
		public bool locationDiscovered;

		public void ConfirmDiscovery()
		{
			throw new NotImplementedException("ReconZone.ConfirmDiscovery");
		}
	}
}

using System;

namespace IFSCL.Programs
{
	public class BuildProtocols
	{
		public string DoesPass()
		{
			throw new NotImplementedException("BuildProtocols.DoesPass");
		}
	}
}

using System;

namespace IFSCL.Programs.SkidContent
{
	public class SkidModule
	{
		public SkModule module;
		public bool damaged;

		public string GetTranslatedName()
		{
			throw new NotImplementedException("SkidModule.GetTranslatedName");
		}

		public string GetDescription()
		{
			throw new NotImplementedException("SkidModule.GetDescription");
		}

		public string GetDmgDescription()
		{
			throw new NotImplementedException("SkidModule.GetDmgDescription");
		}
	}
}

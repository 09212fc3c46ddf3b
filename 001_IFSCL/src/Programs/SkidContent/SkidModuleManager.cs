using System;

namespace IFSCL.Programs.SkidContent
{
	public class SkidModuleManager
	{
		public SkidModule[] list;
		public SkidModule sonar;
		public SkidTurbohelix turboHelix;

		public SkidModule GetByNameOrShortcut(string _name)
		{
			throw new NotImplementedException("SkidModuleManager.GetByNameOrShortcut");
		}

		public int GetOrder(SkModule _module)
		{
			throw new NotImplementedException("SkidModuleManager.GetOrder");
		}

		public float GetTotalLifePercentage()
		{
			throw new NotImplementedException("SkidModuleManager.GetTotalLifePercentage");
		}
	}
}

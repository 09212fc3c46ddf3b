using System;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public static class VmapCocoon
	{
		public static LyokoGuide GetByUnivID(int _univID)
		{
			throw new NotImplementedException("VmapCocoon.GetByUnivID");
		}
	}
}

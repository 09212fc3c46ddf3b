using System;

namespace IFSCL.Programs
{
	public static class XanaHiveMind
	{
		public static void OnVirt_ManipDna(CharacterBase _lg, CharacterBase _lastScan)
		{
			throw new NotImplementedException("XanaHiveMind.OnVirt_ManipDna");
		}
	}
}

using System;

namespace IFSCL.Programs
{
	public class VirtualProtocols
	{
		public bool materKeyMissing;
		public bool justTransported;
		public int lastSavedPV;
		public int lastSavedAP;
		public bool hasReloadedOneTime;
		public bool translatedOnceDuringTimeUnit;

		public static void ConfirmRevirt(LyokoGuerrier _lg)
		{
			throw new NotImplementedException("VirtualProtocols.ConfirmRevirt");
		}
	}
}

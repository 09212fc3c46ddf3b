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

		public void RandomDirectVirt(bool _b0, bool _b1)
		{
			throw new NotImplementedException("VirtualProtocols.RandomDirectVirt");
		}
	}
}

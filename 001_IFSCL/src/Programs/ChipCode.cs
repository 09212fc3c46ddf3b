using System;
using System.Collections.Generic;

namespace IFSCL.Programs
{
	/// <summary>
	/// A locator chip and the registry of chips by content.
	/// </summary>
	public class ChipCode
	{
		public static readonly List<ChipCode> liste = new List<ChipCode>();
		public static float newChipLoadFill;

		public ChipContentType contentType;

		public static ChipCode GetByEnum(ChipContentType _type)
		{
			return liste.Find(c => c.contentType == _type);
		}

		public bool IsInDestinedReader_And_Calibrated()
		{
			throw new NotImplementedException("ChipCode.IsInDestinedReader_And_Calibrated");
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	/// <summary>
	/// A locator chip and the registry of chips by content: one chip for each content, held in the
	/// locator's reader it is meant for and calibrated (the game gives no way to move or
	/// uncalibrate one in these files; the flags are there for the code that will).
	/// </summary>
	public class ChipCode
	{
		public static readonly List<ChipCode> liste = Enum.GetValues(typeof(ChipContentType)).Cast<ChipContentType>()
			.Select(type => new ChipCode { contentType = type }).ToList();

		/// <summary>How far a chip newly put in a reader is loaded, 0 to 1 (the reconnection gauge).</summary>
		public static float newChipLoadFill;

		public ChipContentType contentType;

		/// <summary>The chip sits in the reader it is meant for.</summary>
		public bool inDestinedReader = true;

		/// <summary>The chip is calibrated on its content.</summary>
		public bool calibrated = true;

		public static ChipCode GetByEnum(ChipContentType _type)
		{
			return liste.Find(c => c.contentType == _type);
		}

		/// <summary>The locator can use the chip: in its reader and calibrated.</summary>
		public bool IsInDestinedReader_And_Calibrated()
		{
			return inDestinedReader && calibrated;
		}
	}
}

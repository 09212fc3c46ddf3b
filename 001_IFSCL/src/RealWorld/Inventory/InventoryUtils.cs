using System;

namespace IFSCL.RealWorld.Inventory
{
	public static class InventoryUtils
	{
		/// <summary>
		/// The CDs that hold a warrior's materialization key (the writer of materia).
		/// </summary>
		public static bool IsMaterCd(CdContentType contentType)
		{
			return contentType == CdContentType.cd_WriterMateria || contentType == CdContentType.card_WriterMateria;
		}

		/// <summary>
		/// The floppy disks that hold plans.
		/// </summary>
		public static bool IsPlanFd(CdContentType contentType)
		{
			return contentType.ToString().StartsWith("ZoneSample");
		}
	}
}

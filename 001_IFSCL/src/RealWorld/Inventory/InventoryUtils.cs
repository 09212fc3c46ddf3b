using System;

namespace IFSCL.RealWorld.Inventory
{
	public static class InventoryUtils
	{
		public static bool IsMaterCd(CdContentType contentType)
		{
			throw new NotImplementedException("InventoryUtils.IsMaterCd");
		}

		public static bool IsPlanFd(CdContentType contentType)
		{
			throw new NotImplementedException("InventoryUtils.IsPlanFd");
		}
	}
}

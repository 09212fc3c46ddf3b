using System;

namespace IFSCL
{
	public static class ObjectiveLink
	{
		public static void Remove(string linkName)
		{
			throw new NotImplementedException("ObjectiveLink.Remove");
		}
	}
}

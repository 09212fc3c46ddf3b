using System;

namespace IFSCL.Programs
{
	public static class StringValue
	{
		public static void GetAndSet(string key, string value)
		{
			throw new NotImplementedException("StringValue.GetAndSet");
		}
	}
}

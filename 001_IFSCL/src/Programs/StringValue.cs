/*
 * A static map from key to string; GetAndSet stores the value, replacing any earlier one for that
 * key.
 */
using System;

namespace IFSCL.Programs
{
	public static class StringValue
	{
		static readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();

		public static void GetAndSet(string key, string value)
		{
			values[key] = value;
		}
	}
}

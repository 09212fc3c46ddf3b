/*
 * String helpers. StripString and RemoveWhitespace throw on a null string; UppercaseFirst returns
 * null or empty input unchanged.
 */
using System.Linq;

namespace IFSCL
{
	/// <summary>
	/// Extension methods on strings.
	/// </summary>
	public static class StringExtensions
	{
		public static string StripString(this string _s)
		{
			return _s.Trim();
		}

		public static string RemoveWhitespace(this string _s)
		{
			return new string(_s.Where(c => !char.IsWhiteSpace(c)).ToArray());
		}

		public static string UppercaseFirst(this string _s)
		{
			if (string.IsNullOrEmpty(_s)) return _s;
			// Only the first character changes, so "abc" gives "Abc"; the current culture decides
			// the case.
			return char.ToUpper(_s[0]) + _s.Substring(1);
		}

		public static bool IsLyokoGuerrier(this string _s)
		{
			return LyokoGuerrier.IsLyokoGuerrier(_s);
		}
	}
}

using System;

namespace IFSCL.Programs
{
	public class RefLyokoLife
	{
		public static RefLyokoLife Get(string _nom)
		{
			throw new NotImplementedException("RefLyokoLife.Get");
		}

		public string GetTranslatedName()
		{
			throw new NotImplementedException("RefLyokoLife.GetTranslatedName");
		}
	}
}

using System;
using System.Collections.Generic;

namespace IFSCL.Programs
{
	[Serializable]
	public class RkInteractionREF
	{
		public RkInteractionType obj;
		public List<CharacterBase> restrictedCharas = new List<CharacterBase>();

		public static RkInteractionREF GetByEnum(RkInteractionType _obj)
		{
			throw new NotImplementedException("RkInteractionREF.GetByEnum");
		}

		public string GetTextForButton()
		{
			throw new NotImplementedException("RkInteractionREF.GetTextForButton");
		}

		public int GetRequiredTEP()
		{
			throw new NotImplementedException("RkInteractionREF.GetRequiredTEP");
		}
	}
}

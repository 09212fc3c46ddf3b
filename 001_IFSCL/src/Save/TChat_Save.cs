/*
 * Holds one saved chat message: its OS target number, its text, and the sender's and receiver's
 * character and costume.
 */
using System;

namespace IFSCL.Save
{
	[Serializable]
	public class TChat_Save
	{
		public int osTarget;
		public string smsTXT;
		public CharacterBase saveUserChara;
		public CostumeType saveUserCostume;
		public CharacterBase saveReceiverChara;
		public CostumeType saveReceiverCostume;

		public TChat_Save(int _osTarget, string _smsTXT, int _saveUserChara, int _saveUserCostume, int _saveReceiverChara, int _saveReceiverCostume)
		{
			osTarget = _osTarget;
			smsTXT = _smsTXT;
			// The casts take any integer unchecked; a value that no member names is kept as is.
			saveUserChara = (CharacterBase)_saveUserChara;
			saveUserCostume = (CostumeType)_saveUserCostume;
			saveReceiverChara = (CharacterBase)_saveReceiverChara;
			saveReceiverCostume = (CostumeType)_saveReceiverCostume;
		}
	}
}

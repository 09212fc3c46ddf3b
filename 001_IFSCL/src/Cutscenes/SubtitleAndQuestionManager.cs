using System;

namespace IFSCL.Cutscenes
{
	public class SubtitleAndQuestionManager
	{
		public static UnityEngine.Object GetSubtitleBanner(CharacterBase character)
		{
			throw new NotImplementedException("SubtitleAndQuestionManager.GetSubtitleBanner");
		}
	}
}

using System;

namespace IFSCL.Cutscenes
{
	/// <summary>
	/// A cutscene played when the player leaves a desk.
	/// </summary>
	public class OutPupitreSequence
	{
		public static bool IsAnyPlaying_OntoTPS()
		{
			throw new NotImplementedException("OutPupitreSequence.IsAnyPlaying_OntoTPS");
		}
	}
}

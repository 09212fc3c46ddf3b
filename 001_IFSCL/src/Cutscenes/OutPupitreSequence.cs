using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Playables;

namespace IFSCL.Cutscenes
{
	/// <summary>
	/// A cutscene played when the player leaves a desk, ending in the third-person view or not.
	/// </summary>
	public class OutPupitreSequence
	{
		static readonly List<OutPupitreSequence> sequences = new List<OutPupitreSequence>();

		PlayableDirector director;
		bool ontoTPS;

		public static bool IsAnyPlaying_OntoTPS()
		{
			return sequences.Any(s => s.ontoTPS && s.director != null && s.director.state == PlayState.Playing);
		}
	}
}

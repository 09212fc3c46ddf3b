using System;
using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// The story flags of the game, one a StoryConstantType, loaded once.
	/// </summary>
	public static class StoryConstantList
	{
		public static bool listeLoaded;
		static readonly Dictionary<StoryConstantType, StoryConstant> liste = new Dictionary<StoryConstantType, StoryConstant>();

		public static void PRE_LOAD()
		{
			liste.Clear();
			foreach (StoryConstantType type in Enum.GetValues(typeof(StoryConstantType)))
			{
				liste[type] = new StoryConstant(type);
			}
			listeLoaded = true;
		}

		public static StoryConstant GetREF(StoryConstantType _type, UnityEngine.Object _caller = null)
		{
			if (!listeLoaded) PRE_LOAD();
			return liste[_type];
		}
	}
}

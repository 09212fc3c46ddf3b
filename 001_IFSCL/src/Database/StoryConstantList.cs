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
		/// <summary>The flags whose database value is not 0: the time reset runs green until a story sets another mode.</summary>
		static readonly Dictionary<StoryConstantType, int> baseValues = new Dictionary<StoryConstantType, int>
		{
			[StoryConstantType.fenlerenMode] = (int)RvColorType.green,
		};

		public static void PRE_LOAD()
		{
			liste.Clear();
			foreach (StoryConstantType type in Enum.GetValues(typeof(StoryConstantType)))
			{
				liste[type] = new StoryConstant(type, baseValues.TryGetValue(type, out int baseValue) ? baseValue : 0);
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

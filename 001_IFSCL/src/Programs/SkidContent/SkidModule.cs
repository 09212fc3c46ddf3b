/*
 * A Skidbladnir module whose name and texts come from the translation tables, with its state read
 * as damaged or functional.
 */
using System;

namespace IFSCL.Programs.SkidContent
{
	/// <summary>
	/// A module of the Skidbladnir, working or damaged.
	/// </summary>
	public class SkidModule
	{
		public SkModule module;
		public bool damaged;

		public string GetTranslatedName()
		{
			return MSG.GetName(module.ToString());
		}

		public string GetDescription()
		{
			return GetTranslatedName() + VarG.twoPoints + MSG.GetWord(damaged ? "damagedState" : "functionalState");
		}

		public string GetDmgDescription()
		{
			// Returns an empty string for a working module, so only damaged modules produce text.
			return damaged ? GetTranslatedName() + VarG.twoPoints + MSG.GetWord("damagedState") : "";
		}
	}
}

using System.Collections.Generic;

namespace IFSCL.Programs
{
	/// <summary>
	/// A game option with a level, looked up by name.
	/// </summary>
	public class LevelableOption
	{
		/// <summary>The options the game names, each at its first level.</summary>
		public static readonly List<LevelableOption> liste = new List<LevelableOption>
		{
			new LevelableOption { name = GameOptionName.TowerSpecialSecure },
			new LevelableOption { name = GameOptionName.XanafieCorrectiveForce },
			new LevelableOption { name = GameOptionName.semiprotectionJournal },
		};

		public GameOptionName name;
		public int currentValue;

		public static LevelableOption GetOp(GameOptionName _name)
		{
			return liste.Find(o => o.name == _name);
		}
	}
}

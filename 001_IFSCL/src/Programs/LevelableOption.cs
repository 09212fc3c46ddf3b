using System.Collections.Generic;

namespace IFSCL.Programs
{
	/// <summary>
	/// A game option with a level, looked up by name.
	/// </summary>
	public class LevelableOption
	{
		public static readonly List<LevelableOption> liste = new List<LevelableOption>();

		public GameOptionName name;
		public int currentValue;

		public static LevelableOption GetOp(GameOptionName _name)
		{
			return liste.Find(o => o.name == _name);
		}
	}
}

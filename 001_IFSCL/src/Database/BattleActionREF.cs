using System;
using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// A battle action and what it costs, found by its name.
	/// </summary>
	public class BattleActionREF
	{
		public static List<BattleActionREF> liste = new List<BattleActionREF>();

		public BattleAction nom;
		public int cost;
		public TargetType targetType;

		public static BattleActionREF GetByEnum(BattleAction _action)
		{
			return liste.Find(r => r.nom == _action);
		}

		public string GetNameTranslation(string _user) => throw new NotImplementedException("BattleActionREF.GetNameTranslation");
		public string GetDescription(string _user) => throw new NotImplementedException("BattleActionREF.GetDescription");
	}
}

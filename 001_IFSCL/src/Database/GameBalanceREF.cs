using System;
using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// A balance value of the game (a duration, a cost), found by its type.
	/// </summary>
	public class GameBalanceREF
	{
		public static List<GameBalanceREF> liste = new List<GameBalanceREF>();

		public GameBalanceType nom;

		public static GameBalanceREF GetByEnum(GameBalanceType _type, bool _canBeNull = false)
		{
			return liste.Find(r => r.nom == _type);
		}

		public float GetCurrentValue() => throw new NotImplementedException("GameBalanceREF.GetCurrentValue");
	}
}

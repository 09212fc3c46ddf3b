/*
 * Looks up a fixed table of balance values by type; each entry's current value is its base value
 * as written here.
 */
using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// A balance value of the game (a duration in seconds), found by its type.
	/// </summary>
	public class GameBalanceREF
	{
		public static List<GameBalanceREF> liste = new List<GameBalanceREF>
		{
			new GameBalanceREF { nom = GameBalanceType.TimeRemainingAdded, baseValue = 30f },
			new GameBalanceREF { nom = GameBalanceType.boucleMemoire, baseValue = 60f },
			new GameBalanceREF { nom = GameBalanceType.codeLiberatorUseTime, baseValue = 30f },
			new GameBalanceREF { nom = GameBalanceType.netHackPasswordCrackTime, baseValue = 20f },
			new GameBalanceREF { nom = GameBalanceType.skidFinalizationTimer, baseValue = 10f },
			new GameBalanceREF { nom = GameBalanceType.slowdown_baseSlowdownDuration, baseValue = 30f }
		};

		public GameBalanceType nom;
		public float baseValue;

		public static GameBalanceREF GetByEnum(GameBalanceType _type, bool _canBeNull = false)
		{
			// Returns the first entry whose nom matches, or null if none does; _canBeNull is not
			// read.
			return liste.Find(r => r.nom == _type);
		}

		/// <summary>
		/// No modifier applies, so skidFinalizationTimer returns exactly 10.
		/// </summary>
		public float GetCurrentValue() => baseValue;
	}
}

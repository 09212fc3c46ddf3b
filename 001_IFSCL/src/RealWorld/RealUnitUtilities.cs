using System;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL.RealWorld
{
	public static class RealUnitUtilities
	{
		/// <summary>
		/// Dresses the units with a guide in the costume worn the most: the random passers-by, the
		/// team and the special characters, each group only when asked.
		/// </summary>
		public static void SetAverageCostume_ForEveryone(bool randomOnes, bool unmentionnedOnes, bool specialsOnes)
		{
			CostumeType average = GetAverageCostume();
			foreach (RealUnit unit in RealUnit.units.Where(u => u.realGuide != null))
			{
				bool isWarrior = LyokoGuerrier.IsLyokoGuerrier(unit.character);
				bool isSpecial = unit.character == CharacterBase.franz || unit.character == CharacterBase.xana;
				if (isSpecial && !specialsOnes) continue;
				if (!isWarrior && !isSpecial && !randomOnes) continue;
				if (isWarrior && !unmentionnedOnes) continue;
				unit.realGuide.SetCostume(average);
			}
		}

		public static string GetAverageCostumeSuffix()
		{
			CostumeType average = GetAverageCostume();
			return average == CostumeType.none || average == CostumeType.outsideLyoko ? "S4" : average.ToString();
		}

		public static bool IsThere_InLocation(LocationProperty location)
		{
			return RealUnit.units.Any(u => u.GetLocation(false) == location);
		}

		static CostumeType GetAverageCostume()
		{
			return RealUnit.units.Where(u => u.realGuide != null)
				.GroupBy(u => u.realGuide.GetCurrentCostume())
				.OrderByDescending(g => g.Count())
				.Select(g => g.Key)
				.FirstOrDefault();
		}
	}
}

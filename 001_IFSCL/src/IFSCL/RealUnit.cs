using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL
{
	/// <summary>
	/// A character of the real world, warrior or not. Every unit registers itself when it is
	/// created, so it can be found by its character.
	/// </summary>
	public class RealUnit
	{
		static readonly List<RealUnit> units = new List<RealUnit>();

		public CharacterBase character;
		public string nomTraduit;
		public bool isPlayer;
		public RealGuide realGuide;
		public RealMapItem realMapItemLink;
		public RealObjectif objectif;
		public RealObjectif objectifLastReached;

		public RealUnit()
		{
			units.Add(this);
		}

		public static RealUnit GetByCharacter(CharacterBase character)
		{
			return units.FirstOrDefault(unit => unit.character == character);
		}

		public void LinkToRealMapItem(RealMapItem item)
		{
			realMapItemLink = item;
		}

		public LocationProperty GetLocation(bool orBuffer = true)
		{
			throw new NotImplementedException("RealUnit.GetLocation");
		}

		public void SetLocationProperty(LocationProperty location)
		{
			throw new NotImplementedException("RealUnit.SetLocationProperty");
		}

		public void RealTeleport_LocOrBuffer(LocationProperty location)
		{
			throw new NotImplementedException("RealUnit.RealTeleport_LocOrBuffer");
		}

		public WorldType GetWorld()
		{
			throw new NotImplementedException("RealUnit.GetWorld");
		}

		public bool IsOnEarth()
		{
			throw new NotImplementedException("RealUnit.IsOnEarth");
		}

		public bool IsPerdu()
		{
			throw new NotImplementedException("RealUnit.IsPerdu");
		}

		public bool IsVirt()
		{
			throw new NotImplementedException("RealUnit.IsVirt");
		}

		public bool IsTranslatedOnReplika()
		{
			throw new NotImplementedException("RealUnit.IsTranslatedOnReplika");
		}
	}
}

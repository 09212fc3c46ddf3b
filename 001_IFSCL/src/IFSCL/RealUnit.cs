using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// A character of the real world, warrior or not. Every unit registers itself when it is
	/// created, so it can be found by its character.
	/// </summary>
	public class RealUnit
	{
		internal static readonly List<RealUnit> units = new List<RealUnit>();

		public CharacterBase character;
		public string nomTraduit;
		public bool isPlayer;
		public RealGuide realGuide;
		public RealMapItem realMapItemLink;
		public RealObjectif objectif;
		public RealObjectif objectifLastReached;

		LocationProperty location;
		LocationProperty? locationBuffer;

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

		/// <summary>
		/// Where the unit stands; with orBuffer, a place it is sent to whose scene is not loaded
		/// yet counts as its place.
		/// </summary>
		public LocationProperty GetLocation(bool orBuffer = true)
		{
			if (orBuffer && locationBuffer.HasValue) return locationBuffer.Value;
			return location;
		}

		public void SetLocationProperty(LocationProperty location)
		{
			this.location = location;
			locationBuffer = null;
		}

		/// <summary>
		/// Sends the unit to the place: at once when its scene is loaded, else it waits in the
		/// buffer until the place is set.
		/// </summary>
		public void RealTeleport_LocOrBuffer(LocationProperty location)
		{
			if (LocManager.GetInLoadedList(location) != null)
				SetLocationProperty(location);
			else
				locationBuffer = location;
		}

		/// <summary>
		/// Lost units are nowhere, virtualized warriors in the world of their sector, the others
		/// on Earth.
		/// </summary>
		public WorldType GetWorld()
		{
			if (IsPerdu()) return WorldType.INEXISTANT;
			if (!IsVirt()) return WorldType.EARTH;

			Territoire territoire = ((LyokoGuerrier)this).GetGuide(true).GetTerritoire();
			if (territoire == VarG.forest) return WorldType.FORET;
			if (territoire == VarG.mountain) return WorldType.MONTAGNES;
			if (territoire == VarG.ice) return WorldType.DESERT_GLACE;
			if (territoire == VarG.carthage) return WorldType.OMEGA;
			return WorldType.Lyoko;
		}

		public bool IsOnEarth()
		{
			return GetWorld() == WorldType.EARTH;
		}

		public bool IsPerdu()
		{
			return VarG.perdusliste.Contains(character.ToString());
		}

		/// <summary>
		/// Only warriors are virtualized: while their guide is on Lyoko.
		/// </summary>
		public bool IsVirt()
		{
			return this is LyokoGuerrier lg && lg.GetGuide(true) != null;
		}

		public bool IsTranslatedOnReplika()
		{
			return VarG.translatedList.Contains(character) && IsVirt();
		}
	}
}

/*
 * Builds coordinate records through the static C overloads, each reducing its input to a sector, a
 * local position and the objects it came from, which callers read back through the getters and
 * IsNotLocalizable. Most overloads delegate: a warrior goes through its guide, a tower number
 * through the sector's tower list, and a place name through the sector's inverse transform. Input
 * that resolves to nothing still yields a record, with a null sector and often only a name, so
 * callers get an object rather than null and IsNotLocalizable returns true for it.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Coordinates in a virtual world: a sector and a position in it, with what they were taken
	/// from (a tower, a warrior, a vehicle, a place, a clone, a core). Made through the C(...)
	/// forms.
	/// </summary>
	public class CRDManager
	{
		/// <summary>
		/// Null when nothing resolved, which makes IsNotLocalizable return true.
		/// </summary>
		Territoire territoire;
		Vector3 localPos;
		Tour tour;
		LyokoGuerrier lg;
		LyokoGuide guide;
		SeaVehicle vehicle;
		LyokoElement element;
		/// <summary>
		/// Starts empty, so a record built from null input gives an empty name rather than null.
		/// </summary>
		string objectName = "";

		/// <summary>
		/// Tries warriors, guides, sea vehicles, over vehicles and sectors in that order, and the
		/// first match wins; only then does it search every sector of every supercomputer for a
		/// place of that name, returning on the first sector that has one.
		/// </summary>
		public static CRDManager C(string _name)
		{
			if (LyokoGuerrier.IsLyokoGuerrier(_name)) return C(LyokoGuerrier.GetByName(_name));
			if (LyokoGuide.GetByName(_name) != null) return C(LyokoGuide.GetByName(_name));
			if (SeaVehicle.GetByName(_name) != null) return C(SeaVehicle.GetByName(_name));
			if (OverVehicle.GetByName(_name) != null) return C(OverVehicle.GetByName(_name));
			if (Territoire.GetByName(_name) != null) return C(Territoire.GetByName(_name), Vector3.zero);
			foreach (Supercalculateur _sc in Supercalculateur.listeSc.Where(_sc => _sc != null))
				foreach (Territoire _t in _sc.listeTerritoires.Where(_t => _t != null && _t.GetEmplacementByName(_name) != null))
					return C(_t, _name);
			// Nothing matched: the record carries only the name and is not localizable.
			return new CRDManager { objectName = _name };
		}

		public static CRDManager C(string _territoire, string _emplacement)
		{
			return C(Territoire.GetByName(_territoire), _emplacement);
		}

		public static CRDManager C(string _territoire, int _towerNumber)
		{
			return C(Territoire.GetByName(_territoire), _towerNumber);
		}

		public static CRDManager C(string _territoire, Vector3 _localPos)
		{
			return C(Territoire.GetByName(_territoire), _localPos);
		}

		/// <summary>
		/// Resolves a lex by a warrior with that lex, then Carthage at its origin, then a sea
		/// vehicle whose linked guide bears that lex, then the Skidbladnir, then any guide of that
		/// name.
		/// </summary>
		public static CRDManager C(Lex _lex)
		{
			LyokoGuerrier _lg = LyokoGuerrier.listeLG.FirstOrDefault(_l => _l.Lex == _lex);
			if (_lg != null) return C(_lg);
			if (_lex == Lex.carthage) return C(VarG.carthage, Vector3.zero);
			SeaVehicle _sv = SeaVehicle.listeSeaVehicles.FirstOrDefault(_v => _v.linkedLGuide != null && _v.linkedLGuide.IsNamed(_lex));
			if (_sv != null) return C(_sv);
			if (_lex == Lex.SKIDBLADNIR) return C(VarG.skidbladnir);
			LyokoGuide _g = LyokoGuide.GetByName(_lex);
			return _g != null ? C(_g) : new CRDManager { objectName = _lex.ToString() };
		}

		public static CRDManager C(Lex _lex, string _emplacement, bool _exact)
		{
			// Carthage looks the place up in its own sector; other lexes use the sector of the
			// guide they name.
			if (_lex == Lex.carthage) return C(VarG.carthage, _emplacement);
			LyokoGuide _g = LyokoGuide.GetByName(_lex);
			return _g != null ? C(_g.GetTerritoire(), _emplacement) : new CRDManager { objectName = _emplacement };
		}

		public static CRDManager C(Tour _tour, bool _exact = false)
		{
			if (_tour == null) return new CRDManager();
			return new CRDManager
			{
				territoire = _tour.GetTerritoire(),
				localPos = _tour.transform.localPosition,
				tour = _tour,
				objectName = _tour.GetTerritoire().GetNom() + " " + _tour.GetDisplayableID_perSector()
			};
		}

		/// <summary>
		/// With _exact the guide's own local position is taken, otherwise GetPosToVirt; the warrior
		/// and the first sea vehicle linked to this guide are filled in too.
		/// </summary>
		public static CRDManager C(LyokoGuide _guide, bool _exact = false)
		{
			if (_guide == null) return new CRDManager();
			var _crd = new CRDManager
			{
				territoire = _guide.GetTerritoire(),
				localPos = _exact ? _guide.transform.localPosition : _guide.GetPosToVirt(),
				guide = _guide,
				objectName = _guide.nom
			};
			_crd.lg = _guide.Warrior;
			_crd.vehicle = SeaVehicle.listeSeaVehicles.FirstOrDefault(_v => _v.linkedLGuide == _guide);
			return _crd;
		}

		public static CRDManager C(LyokoGuerrier _lg, bool _exact = false)
		{
			if (_lg == null) return new CRDManager();
			LyokoGuide _g = _lg.GetGuide(true);
			// With no guide the record is empty but still gets the warrior and its character name,
			// so GetObjectName works while IsNotLocalizable returns true.
			CRDManager _crd = _g != null ? C(_g, _exact) : new CRDManager();
			_crd.lg = _lg;
			_crd.objectName = _lg.character.ToString();
			return _crd;
		}

		public static CRDManager C(VirtualBuild _vb, bool _exact = false)
		{
			if (_vb is Territoire _t) return C(_t, Vector3.zero);
			// A supercomputer is placed at its core sector's origin, or at its first sector's when
			// it has no core sector.
			if (_vb is Supercalculateur _sc) return C(_sc.GetCoreSector() ?? _sc.listeTerritoires.FirstOrDefault(), Vector3.zero);
			CRDManager _crd;
			if (_vb is SeaVehicle _sv)
			{
				// A sea vehicle gets its guide's position only when materialized; the vehicle
				// itself is always recorded.
				_crd = _sv.linkedLGuide != null && _sv.IsMater() ? C(_sv.linkedLGuide, _exact) : new CRDManager();
				_crd.vehicle = _sv;
			}
			else if (_vb is OverVehicle _ov && _ov.IsMater()) _crd = C(_ov.GetGuide(), _exact);
			else _crd = new CRDManager();
			// The build's name replaces the guide's name set above.
			if (_vb != null) _crd.objectName = _vb.nom;
			return _crd;
		}

		public static CRDManager C(Territoire _territoire, Vector3 _localPos, bool _exact = true)
		{
			return new CRDManager { territoire = _territoire, localPos = _localPos, objectName = _territoire != null ? _territoire.GetNom() : "" };
		}

		public static CRDManager C(Territoire _territoire, int _towerNumber, bool _exact = true)
		{
			// Tower numbers count from 1: with ten towers, 1 maps to towerList[0] and 10 to
			// towerList[9], while 0 or 11 falls back to the sector's origin.
			if (_territoire == null || _towerNumber < 1 || _towerNumber > _territoire.towerList.Count) return C(_territoire, Vector3.zero);
			return C(_territoire.towerList[_towerNumber - 1], _exact);
		}

		public static CRDManager C(Territoire _territoire, string _emplacement)
		{
			LyokoElement _e = _territoire != null ? _territoire.GetEmplacementByName(_emplacement) : null;
			// The place's world position is turned into a position local to the sector; an unknown
			// place gives the origin but keeps its name.
			var _crd = C(_territoire, _e != null ? _territoire.transform.InverseTransformPoint(_e.transform.position) : Vector3.zero);
			_crd.element = _e;
			_crd.objectName = _emplacement;
			return _crd;
		}

		public static CRDManager C(CarthageElement _element)
		{
			if (_element == null) return new CRDManager();
			// An element that reports no sector is placed in Carthage.
			Territoire _t = _element.GetTerritoire() ?? VarG.carthage;
			var _crd = C(_t, _t.transform.InverseTransformPoint(_element.transform.position));
			_crd.element = _element;
			_crd.objectName = _element.nom;
			return _crd;
		}

		public Territoire GetTerritoire()
		{
			return territoire;
		}

		public Supercalculateur GetSuperc()
		{
			return territoire != null ? territoire.GetSuperc() : null;
		}

		public Tour GetTour()
		{
			return tour;
		}

		public LyokoGuide GetClone()
		{
			return guide != null && guide.IsNamed(Lex.virtualClone) ? guide : null;
		}

		public LyokoElement GetCore()
		{
			return element != null && (element.elementType == ElementTypes.ENERGYCORE || element == VarG.carthageParam.coreElement) ? element : null;
		}

		public LyokoGuerrier GetLyokoGuerrier()
		{
			return lg;
		}

		public SeaVehicle GetVehicle()
		{
			return vehicle;
		}

		public string GetObjectName(bool _translated)
		{
			// Translated names are tried in order: warrior, tower, vehicle, then a bare sector
			// with no element or guide; anything else falls back to the stored name.
			if (!_translated) return objectName;
			if (lg != null) return lg.nomTraduit;
			if (tour != null) return tour.GetTerritoire().GetTranslatedName() + " " + tour.GetDisplayableID_perSector();
			if (vehicle != null) return vehicle.GetTranslatedName();
			if (element == null && guide == null && territoire != null) return territoire.GetTranslatedName();
			return objectName;
		}

		public Vector3 GetXYZ_localPos()
		{
			return localPos;
		}

		/// <summary>
		/// Nothing to find: no sector, a sector that isn't there, a core behind a closed shell, or
		/// a warrior or vehicle that isn't in the virtual world.
		/// </summary>
		public bool IsNotLocalizable()
		{
			if (territoire == null || !territoire.IsCreated()) return true;
			// Cores, Replika sectors and Carthage also need their supercomputer's shell connected.
			if ((territoire.isCoreSector || territoire.IsReplikaOrReplikaCarthage() || territoire == VarG.carthage) && !GetSuperc().IsShellConnected()) return true;
			if (lg != null && !lg.IsVirt()) return true;
			if (vehicle != null && !vehicle.IsMater()) return true;
			return false;
		}
	}
}

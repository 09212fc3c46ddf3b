/*
 * Collects the things the virtual builder can make, tracks the ones queued in the static
 * buildsCalled list, and schedules their end times. A caller finds a target with
 * GetBuildableByName, queues it with AddToBuildList, then SetupReadyTimes gives each queued build
 * a timer; AreAllBuildFinished polls those timers and RAZ_AllVb stops them and empties the queue.
 * The Need*Window checks read the same queue to tell which views the queued builds require. Each
 * build keeps its submitted values and can snapshot and restore them with SaveSubmits and
 * RestoreSubmits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.UI;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Something the virtual builder can build (a sector, the maze, the garage, the Skidbladnir, a
	/// navskid), with the values it needs and the values submitted; buildsCalled is the list being
	/// built.
	/// </summary>
	public class VirtualBuild : MonoBehaviour
	{
		public static List<VirtualBuild> buildsCalled = new List<VirtualBuild>();
		/// <summary>
		/// Only RAZ_AllVb with _full clears this list; a plain reset leaves it intact.
		/// </summary>
		public static List<VirtualBuild> buildsCalled_Save = new List<VirtualBuild>();

		public string nom;
		public string buildCode;
		public string submittedBuildCode;
		public Vector2Int buildBipolarCrd;
		public Vector2Int submittedBuildBipolarCrd;
		public int submittedEnergy;
		public VirtualBuildValue overallValue;
		public TimeUnitDateManager time_BuildEnds;
		public BuildProtocols buildProtocols;
		public Action DestroyedDelegate;
		public List<CharacterBase> utilisateurListe = new List<CharacterBase>();
		public int energyAllocation;
		VirtualBuildStatus status;

		/// <summary>
		/// Time units this build adds to the queue's running total in SetupReadyTimes.
		/// </summary>
		internal int buildTimeUnits = 1;
		/// <summary>
		/// Snapshot of the submitted values, written by SaveSubmits and read back by
		/// RestoreSubmits.
		/// </summary>
		string savedBuildCode;
		Vector2Int savedBuildBipolarCrd;
		int savedEnergy;

		static bool IsBuildable(VirtualBuild _vb)
		{
			// Only sectors of the Lyoko supercomputer qualify, and never its network-type ones.
			if (_vb is Territoire _t) return _t.GetSuperc() == VarG.scLyoko && _t.tType != TerritoireType.NETWORK;
			return _vb is Skid.Skidbladnir || _vb is Skid.Navskid || _vb is GarageSkidState || _vb is MazeManager;
		}

		public static VirtualBuild GetBuildableByName(string _name)
		{
			if (string.IsNullOrEmpty(_name)) return null;
			// The terminal turns "skidbladnir" into "skid" before any command sees it.
			return FindObjectsOfType<VirtualBuild>().Where(IsBuildable)
				.FirstOrDefault(_vb => string.Equals(_vb.nom, _name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(_vb.GetTranslatedName(), _name, StringComparison.OrdinalIgnoreCase)
					|| _vb is Skid.Skidbladnir && string.Equals(_name, "skid", StringComparison.OrdinalIgnoreCase));
		}

		public static bool NeedLyokoWindow()
		{
			// Any Territoire counts here, not only buildable ones.
			return buildsCalled.Any(_vb => _vb is Territoire || _vb is MazeManager || _vb is GarageSkidState);
		}

		public static bool NeedSkidWindow()
		{
			// An exact type check, unlike the is tests elsewhere, so a type derived from
			// Skidbladnir does not count.
			return buildsCalled.Any(_vb => _vb.GetType() == typeof(Skid.Skidbladnir));
		}

		public static bool NeedNavskidWindow()
		{
			return buildsCalled.Any(_vb => _vb.GetType() == typeof(Skid.Navskid));
		}

		public static bool AreAllBuildFinished()
		{
			// True for an empty queue; a build that has never been scheduled counts as unfinished.
			return buildsCalled.All(_vb => _vb.time_BuildEnds != null && !_vb.time_BuildEnds.IsRUNNING() && _vb.time_BuildEnds.IsOVER());
		}

		/// <summary>
		/// Each build of the list ends after its own time, counted from now.
		/// </summary>
		public static void SetupReadyTimes()
		{
			int _units = 0;
			foreach (VirtualBuild _vb in buildsCalled)
			{
				// The units add up along the queue, so builds of 1, 2 and 3 units end at 1, 3 and
				// 6 units from now.
				_units += _vb.buildTimeUnits;
				_vb.time_BuildEnds = new TimeUnitDateManager();
				_vb.time_BuildEnds.Set(_units, AgendaTimeMarkerType.EventOnce, _vb.GetTranslatedName());
			}
		}

		public static void RAZ_AllVb(bool _full)
		{
			foreach (VirtualBuild _vb in buildsCalled)
			{
				// A running timer is stopped before its reference is dropped.
				if (_vb.time_BuildEnds != null && _vb.time_BuildEnds.IsRUNNING()) _vb.time_BuildEnds.DESACTIVER();
				_vb.time_BuildEnds = null;
			}
			buildsCalled.Clear();
			if (_full) buildsCalled_Save.Clear();
		}

		public string GetNom()
		{
			return nom;
		}

		public string GetTranslatedName()
		{
			return MSG.GetName(nom);
		}

		public VirtualBuildStatus GetStatus()
		{
			return status;
		}

		public void SetStatus(VirtualBuildStatus _status)
		{
			status = _status;
		}

		public void AddToBuildList()
		{
			// Duplicates are refused; the insertion order is the order SetupReadyTimes schedules
			// builds in.
			if (!buildsCalled.Contains(this)) buildsCalled.Add(this);
		}

		public void SaveSubmits()
		{
			savedBuildCode = submittedBuildCode;
			savedBuildBipolarCrd = submittedBuildBipolarCrd;
			savedEnergy = submittedEnergy;
		}

		public void RestoreSubmits()
		{
			// Called before any SaveSubmits, this restores default values: null code, zero
			// coordinates, zero energy.
			submittedBuildCode = savedBuildCode;
			submittedBuildBipolarCrd = savedBuildBipolarCrd;
			submittedEnergy = savedEnergy;
		}
	}
}

/*
 * The miniature records which territory is shown and its status; SetTerritoire looks the territory
 * up by name and skips the update when none matches.
 */
using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The transition window's miniature of the sector shown, and its state.
	/// </summary>
	public class SectorMiniature3D : Camera3D_Manager
	{
		public static SectorMiniature3D Instance;
		public GameObject separatedSector;
		public GameObject sectorCarthage;
		public MeshFilter separatedSector_MF;

		internal string territoireShown;
		internal VirtualBuildStatus sectorStatus;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetTerritoire(string _nom)
		{
			territoireShown = _nom;
			Territoire _t = Territoire.GetByName(_nom);
			if (_t != null) UpdateSectorStatus(_t);
		}

		public void UpdateSectorStatus(Territoire _territoire)
		{
			sectorStatus = _territoire.GetStatus();
			// At most one model is active: Carthage gets its own, any other created sector gets
			// the separated one, and an uncreated territory shows neither.
			separatedSector.SetActive(_territoire != VarG.carthage && _territoire.IsCreated());
			sectorCarthage.SetActive(_territoire == VarG.carthage && _territoire.IsCreated());
		}
	}
}

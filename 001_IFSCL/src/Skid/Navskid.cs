/*
 * Keeps the navskids in one static list looked up by name, and materializes a named navskid docked
 * beside a materialized Skidbladnir, setting its dock type and drift status.
 */
using System;
using System.Collections.Generic;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL.Skid
{
	/// <summary>
	/// One of the four navskids, launched from the Skidbladnir.
	/// </summary>
	public class Navskid : SeaVehicle
	{
		public static List<Navskid> listeNavskid = new List<Navskid>();

		public AdriftStatus adriftStatus;
		public ReconZone reconZone;
		public Action RetrievedDelegate;

		internal Lex lex;
		internal PrgNavskidControl program;

		public static Navskid GetNavskidByName(string _nom, bool _nullable = false)
		{
			Navskid _n = listeNavskid.Find(_ns => _ns.nom == _nom);
			// An unknown name logs a warning unless _nullable is set; null is returned either way.
			if (_n == null && !_nullable) UnityEngine.Debug.LogWarning("no navskid named " + _nom);
			return _n;
		}

		/// <summary>
		/// Materializes the navskid beside the Skidbladnir, docked on it.
		/// </summary>
		public static void CreateNavskid(string _nom)
		{
			Navskid _n = GetNavskidByName(_nom);
			// Skips an unknown or already materialized navskid, and any call while the Skidbladnir
			// is absent or not materialized.
			if (_n == null || _n.IsMater() || VarG.skidbladnir == null || !VarG.skidbladnir.IsMater()) return;
			LyokoGuide.Create(_n.lex, VirtOrigin.BtnLand, CRDManager.C(VarG.skidbladnir.GetGuide()));
			_n.dockedType = SeaVehicleDockType.onDock;
			_n.adriftStatus = AdriftStatus.docked;
		}

		public void SetProgramsF(PrgNavskidControl _prg)
		{
			program = _prg;
		}
	}
}

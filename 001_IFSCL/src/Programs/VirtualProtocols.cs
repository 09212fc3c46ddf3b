using System;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// How a warrior goes into the virtual world: mater key, last points kept, transports.
	/// </summary>
	public class VirtualProtocols
	{
		public bool materKeyMissing;
		public bool justTransported;
		public int lastSavedPV;
		public int lastSavedAP;
		public bool hasReloadedOneTime;
		public bool translatedOnceDuringTimeUnit;

		internal LyokoGuerrier lg;

		/// <summary>
		/// A warrior saved from the frontier is back in the virtual world: off the frontier, its
		/// erasure cleared.
		/// </summary>
		public static void ConfirmRevirt(LyokoGuerrier _lg)
		{
			VarG.frontiereliste.Remove(_lg.character.ToString());
			VarG.revirtliste.Remove(_lg.character);
			_lg.frontiereProfil.Raz();
			LyokoGuide _g = _lg.GetGuide(true);
			if (_g != null)
			{
				_lg.virtualProtocols.lastSavedPV = _g.PV;
				_lg.virtualProtocols.lastSavedAP = _g.battleProfile.AP;
			}
		}

		/// <summary>
		/// Virtualizes the warrior straight into a random surface sector, at a random tower.
		/// </summary>
		public void RandomDirectVirt(bool _withFx, bool _onlyCreated)
		{
			if (lg.IsVirt()) return;
			Territoire _t = Territoire.GetRandomTerritoire(_onlyCreated);
			if (_t == null) return;
			LyokoGuide.Create(lg.Lex, VirtOrigin.ForceScan, CRDManager.C(_t.GetRandomTower()), 0, _withFx);
		}
	}
}

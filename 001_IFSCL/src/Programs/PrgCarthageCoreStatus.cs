using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The state of Lyoko's core: its life and its two shields, refreshed while open.
	/// </summary>
	public class PrgCarthageCoreStatus : ProgramsF<FContentPrefab>
	{
		internal float coreHpShown;
		internal float shieldAShown;
		internal float shieldBShown;

		/// <summary>
		/// A return in time gives the core back its whole life and shields.
		/// </summary>
		public void Raz_FromFenleren()
		{
			VirtualCore _core = VarG.scLyoko.core;
			_core.core_Hp = VirtualCore.core_HpMAX;
			_core.shieldA_Hp = _core.shield_HpMAX_A;
			_core.shieldB_Hp = VirtualCore.shield_HpMAX_B;
			UpdateTimers();
		}

		public override void UpdateTimers()
		{
			if (!IsOpen()) return;
			coreHpShown = VarG.scLyoko.core.core_Hp;
			shieldAShown = VarG.scLyoko.core.shieldA_Hp;
			shieldBShown = VarG.scLyoko.core.shieldB_Hp;
		}
	}
}

using System;
using System.Linq;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// A tower's fog of war: until it is analyzed by a tower scan, who holds it is unknown, unless
	/// the auto-superscan watches every tower.
	/// </summary>
	public class TourFOW
	{
		internal bool analyzed;
		bool enabled = true;

		public static void UpdateFows()
		{
			bool _auto = ProgramsBridge.superscanInstalledAndAutoSC != null && IsDeskReady() && ProgramsBridge.superscanInstalledAndAutoSC();
			foreach (Tour _t in Tour.liste) _t.fow.enabled = !_auto && !_t.fow.analyzed;
		}

		static bool IsDeskReady()
		{
			return GameScene.initEnd;
		}

		public bool IsFowEnabled()
		{
			return enabled && !analyzed;
		}

		public void DoAnalyze(bool _direct = false)
		{
			analyzed = true;
			enabled = false;
		}
	}
}

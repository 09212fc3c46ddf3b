using System;
using System.Collections.Generic;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The supercomputer's circuit panels: the configuration in place, the one required, and the
	/// known configurations.
	/// </summary>
	public class SupercCircuitsManager : MonoBehaviour
	{
		public static SupercCircuitsManager Instance;

		public bool initEnd;
		public CircuitsConfig config_sc_CURRENT;
		public CircuitsConfig requiredConfig;
		public CircuitsConfig config_sc_normal;
		public CircuitsConfig config_sc_prologueStart;
		public CircuitsConfig config_sc_antiXanaMk13;

		void Awake()
		{
			Instance = this;
		}

		public static void SpawnRequiredConfig() => throw new NotImplementedException("SupercCircuitsManager.SpawnRequiredConfig");
		public static void SpawnCircuitConfig_static(CircuitsConfig _config) => throw new NotImplementedException("SupercCircuitsManager.SpawnCircuitConfig_static");

		public void SetRequiredConfig(CircuitsConfig _config)
		{
			requiredConfig = _config;
		}

		public void LockAllPanels() => throw new NotImplementedException("SupercCircuitsManager.LockAllPanels");
		public void UnlockAllPanels() => throw new NotImplementedException("SupercCircuitsManager.UnlockAllPanels");

		/// <summary>
		/// A set of circuits placed in the panels, with the damage of each slot.
		/// </summary>
		[Serializable]
		public class CircuitsConfig
		{
			public bool enabled;
			public List<ScConfigNames> circuits = new List<ScConfigNames>();
			public List<bool> damagedStatus = new List<bool>();

			public bool IsEqualTo(CircuitsConfig _other) => throw new NotImplementedException("SupercCircuitsManager.CircuitsConfig.IsEqualTo");
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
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
		public bool panelsLocked;
		public CircuitsConfig config_sc_CURRENT;
		public CircuitsConfig requiredConfig;
		public CircuitsConfig config_sc_normal;
		public CircuitsConfig config_sc_prologueStart;
		public CircuitsConfig config_sc_antiXanaMk13;

		void Awake()
		{
			Instance = this;
		}

		public static void SpawnRequiredConfig() => SpawnCircuitConfig_static(Instance.requiredConfig);
		public static void SpawnCircuitConfig_static(CircuitsConfig _config) {
			Instance.config_sc_CURRENT = new CircuitsConfig
			{
				enabled = _config.enabled,
				circuits = new List<ScConfigNames>(_config.circuits),
				damagedStatus = new List<bool>(_config.damagedStatus)
			};
		}

		public void SetRequiredConfig(CircuitsConfig _config)
		{
			requiredConfig = _config;
		}

		public void LockAllPanels() => panelsLocked = true;
		public void UnlockAllPanels() => panelsLocked = false;

		/// <summary>
		/// A set of circuits placed in the panels, with the damage of each slot.
		/// </summary>
		[Serializable]
		public class CircuitsConfig
		{
			public bool enabled;
			public List<ScConfigNames> circuits = new List<ScConfigNames>();
			public List<bool> damagedStatus = new List<bool>();

			public bool IsEqualTo(CircuitsConfig _other) => _other != null && circuits.SequenceEqual(_other.circuits) && damagedStatus.SequenceEqual(_other.damagedStatus);
		}
	}
}

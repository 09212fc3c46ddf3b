/*
 * Declares two enums: scanner individual types, with none as the default, and the scanning status.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using DG.Tweening;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
	public enum ScannerIndivType
	{
        none,
		virtualBuildSim,
		clonageSim,
		scanMultiAgent
	}

	/// <summary>
	/// An unset status reads as isNotScanning, the zero value.
	/// </summary>
	public enum ScanningStatus
	{
		isNotScanning,
		isScanningSpecific,
		isScanningAny
	}
}

using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// View of the corrupted code window.
	/// </summary>
	public class FCorruptedCodePrefab : FContentPrefab<PrgCorruptedCode>
	{
		public Animator anm;
	}
}

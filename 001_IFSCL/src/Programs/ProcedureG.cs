using UnityEngine;
using IFSCL.Language;
using IFSCL.Manager;
using IFSCL.Lyoko;
using IFSCL.Utility;
using Beebyte.Obfuscator;
using IFSCL.SaveLoadSystem;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
	/// <summary>
	/// Scanner procedure, with none meaning that no procedure is running.
	/// </summary>
	public enum ProcedureG
	{
		none,
		virt,
		diffvirt,
		fenleren,
	}
}

/*
 * ProcedureG values: none, the zero default, plus virt, diffvirt and fenleren.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
	public enum ProcedureG
	{
		none,
		virt,
		diffvirt,
		fenleren,
	}
}

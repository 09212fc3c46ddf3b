/*
 * Program class bound to its template prefab, with no behavior added.
 */
using UnityEngine;
using IFSCL;
using DG.Tweening;
using static IFSCL.MSGColorExtensions;

namespace IFSCL.Programs {
	public class Prg_Template : ProgramsF<F_TemplatePrefab> {

	}
}
